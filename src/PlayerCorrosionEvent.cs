/*
 * Game event saying the player was corroded, naming the enemy responsible or null when none is
 * given.
 */
using UnityEngine;

public class PlayerCorrosionEvent : GameEvent
{
	public PlayerObject player;
	public EnemyBase enemy;
	
	public PlayerCorrosionEvent(PlayerObject _player, EnemyBase _enemy = null)
	{
		this.player = _player;
		this.enemy = _enemy;
	}
	
	public override string ToString()
	{
		return base.ToString() + " Player corroded. ";		
	}
}
