/*
 * Game event carrying two grid positions, the healthRegened count and a delay, with storeEvent
 * switched off.
 */
using UnityEngine;

public class AnimPoisonRegenEvent : GameEvent
{
	public GridPos playerPos;
	public GridPos revealPos;
	public int healthRegened;
	public float delay;
	
	public AnimPoisonRegenEvent(GridPos _playerPos, GridPos _revealPos, int _healthRegened, float _delay )
	{
		delay = _delay;
		playerPos = _playerPos;
		revealPos = _revealPos;
		healthRegened = _healthRegened;
		storeEvent = false;
	}
}
