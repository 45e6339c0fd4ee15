/*
 * Marks that the player stole life from a given enemy; it carries both sides but no amount, unlike
 * PlayerLifeStealAmountEvent.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerLifeStealEvent : GameEvent
{
	public PlayerLifeStealEvent(PlayerObject _player, EnemyBase _enemy)
	{
		player = _player;
		enemy = _enemy;
	}

	public override string ToString()
	{
		return base.ToString() + " Player steals life";
	}


	// # FIELDS #

	public PlayerObject player;

	public EnemyBase enemy;
}
