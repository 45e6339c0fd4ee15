/*
 * Event with storeEvent set to false, carrying the enemy actor for a sea warrior reaction.
 */
using UnityEngine;

public class SeaWarriorReactEvent : GameEvent
{
	public EnemyBase actor;

	public SeaWarriorReactEvent(EnemyBase _actor)
	{
		actor = _actor;
		storeEvent = false;
	}
}
