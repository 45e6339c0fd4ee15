/*
 * Game event carrying the player who triggered berserk; ToString appends a fixed note to the base
 * text.
 */
using UnityEngine;

public class PlayerBerserkTriggerEvent : GameEvent
{
	public PlayerObject player;
	
	public PlayerBerserkTriggerEvent(PlayerObject _player)
	{
		this.player = _player;
	}
	
	public override string ToString()
	{
		return base.ToString() + " Player triggered berserk";
	}
}
