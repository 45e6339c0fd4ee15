/*
 * Event carrying the grove actor; it opens the grove's donation dialogue.
 */
using UnityEngine;

public class KnowledgeGroveEvent : GameEvent {
    public EnemyBase actor;

    public KnowledgeGroveEvent(EnemyBase _actor) {
        actor = _actor;
        storeEvent = false;
    }
}
