/*
 * Carries the enemy that the quest transformation and its speech concern.
 */
using UnityEngine;

public class TripleDungeonTransformEvent_Q101 : GameEvent
{
    public EnemyBase enemy;

    public TripleDungeonTransformEvent_Q101(EnemyBase _enemy)
    {
        enemy = _enemy;
	}
}
