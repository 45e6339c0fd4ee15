/*
 * Signals that an enemy has mana-burned the player; the regen handlers react by zeroing mana and
 * swapping handlers.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerManaBurnedEvent : GameEvent
{
	public PlayerManaBurnedEvent(PlayerObject _player, EnemyBase _enemy)
	{
		player = _player;
		enemy = _enemy;
	}

	public override string ToString()
	{
		return base.ToString() + " Player mana burned. ";
	}


	// # FIELDS #

	public PlayerObject player;

	public EnemyBase enemy;
}
