/*
 * Event carrying the orc that raised it; its handler uses the orc's cell and portrait to start the
 * tea dialogue.
 */
using UnityEngine;

public class FindOrcsEvent : GameEvent
{
	public EnemyBase actor; //This is what we found.
	
	public FindOrcsEvent(EnemyBase _actor)
	{
		actor = _actor;
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + "found the orcs ";
	}
}
