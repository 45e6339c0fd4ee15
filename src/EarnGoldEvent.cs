/*
 * Carries which player earned gold and how much, as a game event.
 */
using UnityEngine;

public class EarnGoldEvent : GameEvent
{
	public PlayerObject player;
	public int amount;

	public EarnGoldEvent(PlayerObject _player, int _amount)
	{
		player = _player;
		amount = _amount;
	}
}
