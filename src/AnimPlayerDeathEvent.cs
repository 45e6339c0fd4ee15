/*
 * Game event bundling a player object, a grid position, a damage fraction and a delay; storeEvent
 * is switched off.
 */
using UnityEngine;

public class AnimPlayerDeathEvent : GameEvent
{
	public PlayerObject player;
	public GridPos position;
	public float delay;
	public float damageFraction;
	
	public AnimPlayerDeathEvent( PlayerObject _player, GridPos _position, float _damageFraction, float _delay )
	{
		delay = _delay;
		player = _player;
		position = _position;
		damageFraction = _damageFraction;
		storeEvent = false;
	}
}
