/*
 * Event that carries a single enemy in its public field.
 */
using UnityEngine;

public class TripleDungeonSmiteEvent : GameEvent
{
    public EnemyBase enemy;

    public TripleDungeonSmiteEvent(EnemyBase _enemy)
    {
        enemy = _enemy;
	}
}
