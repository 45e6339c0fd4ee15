/*
 * Game event carrying a player and a count of conversions.
 */
using UnityEngine;

public class PlayerConvertBonusEvent : GameEvent
{
	public PlayerObject player;
	public int conversions;
	
	public PlayerConvertBonusEvent(PlayerObject _player, int _conversions)
	{
		this.player = _player;
		this.conversions = _conversions;
	}
}
