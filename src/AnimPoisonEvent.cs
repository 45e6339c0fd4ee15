/*
 * Game event holding a grid position and a delay, with storeEvent switched off.
 */
using UnityEngine;

public class AnimPoisonEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimPoisonEvent(GridPos _position, float _delay )
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
