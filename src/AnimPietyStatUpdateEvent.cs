/*
 * Game event carrying an integer amount and a delay that defaults to 0; storeEvent is off.
 */
using UnityEngine;

public class AnimPietyStatUpdateEvent : GameEvent
{
	public float delay;
	public int amount;
	
	public AnimPietyStatUpdateEvent(int _amount, float _delay = 0f )
	{
		delay = _delay;
		amount = _amount;
		storeEvent = false;
	}
}
