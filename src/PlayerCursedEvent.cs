/*
 * Game event telling that a player is cursed, with the enemy responsible or null when none is
 * given.
 */
using UnityEngine;

public class PlayerCursedEvent : GameEvent
{
	public PlayerObject player;
	public EnemyBase enemy;
	
	public PlayerCursedEvent(PlayerObject _player, EnemyBase _enemy = null)
	{
		this.player = _player;
		this.enemy = _enemy;
	}
	
	public override string ToString()
	{
		return base.ToString() + " Player cursed (attempt). ";		
	}
}
