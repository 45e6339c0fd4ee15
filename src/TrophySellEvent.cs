/*
 * Event carrying the MonsterHeadInteraction whose trophy is being sold.
 */
using UnityEngine;

public class TrophySellEvent : GameEvent {

	public MonsterHeadInteraction pickup;
	public TrophySellEvent (MonsterHeadInteraction _pickup)
	{
		pickup = _pickup;
	}
}
