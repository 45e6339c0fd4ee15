/*
 * Event with storeEvent set to false, naming the enemy actor in a sea warrior encounter. ToString
 * appends a phrase to the base text.
 */
using UnityEngine;

public class SeaWarriorEvent : GameEvent
{
	public EnemyBase actor;

	public SeaWarriorEvent(EnemyBase _actor)
	{
		actor = _actor;
		storeEvent = false;
	}

	public override string ToString()
	{
		return base.ToString() + "encountered sea warrior ";
	}
}
