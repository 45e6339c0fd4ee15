/*
 * Game event holding a grid position and a delay, with storeEvent switched off.
 */
using UnityEngine;

public class AnimPetrifyEffectEvent : GameEvent
{
	public GridPos position;
	public float delay;
	
	public AnimPetrifyEffectEvent(GridPos _position, float _delay )
	{
		delay = _delay;
		position = _position;
		storeEvent = false;
	}
}
