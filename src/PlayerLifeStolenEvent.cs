/*
 * Records that an enemy drained the player's life; PlayerLifeStolenHandler queues this event and
 * applies the drain when it arrives.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerLifeStolenEvent : GameEvent
{
	public PlayerLifeStolenEvent(PlayerObject _player, EnemyBase _enemy)
	{
		player = _player;
		enemy = _enemy;
	}

	public override string ToString()
	{
		return base.ToString() + " Player life stolen";
	}


	// # FIELDS #

	public PlayerObject player;

	public EnemyBase enemy;
}
