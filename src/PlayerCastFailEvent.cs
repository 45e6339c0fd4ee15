/*
 * Game event with no fields; its type alone is the signal.
 */
using UnityEngine;

public class PlayerCastFailEvent : GameEvent
{
	public PlayerCastFailEvent()
	{}	
}
