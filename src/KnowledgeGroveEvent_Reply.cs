/*
 * Three events that each carry the grove actor; the grove handler attaches one to each donation
 * button, so the button pressed decides which reply, and which reward, is processed.
 */
using UnityEngine;

public class KnowledgeGroveEvent_Reply01 : GameEvent {
    public EnemyBase actor;

    public KnowledgeGroveEvent_Reply01(EnemyBase _actor) {
        actor = _actor;
    }
}

public class KnowledgeGroveEvent_Reply02 : GameEvent {
    public EnemyBase actor;

    public KnowledgeGroveEvent_Reply02(EnemyBase _actor) {
        actor = _actor;
    }
}

public class KnowledgeGroveEvent_Reply03 : GameEvent {
    public EnemyBase actor;

    public KnowledgeGroveEvent_Reply03(EnemyBase _actor) {
        actor = _actor;
    }
}
