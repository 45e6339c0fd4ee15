/*
 * Carries the enemy that triggered a bank meeting to its handler, and sets storeEvent to false.
 */
using UnityEngine;

public class BankSubDungeonEvent : GameEvent
{
	public EnemyBase actor;

	public BankSubDungeonEvent(EnemyBase _actor)
		: base()
	{
		actor = _actor;
		storeEvent = false;
	}
}
