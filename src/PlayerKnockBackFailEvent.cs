/*
 * Failed knock-back cast event that records which player attempted it and which enemy was
 * targeted.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerKnockBackFailEvent : PlayerCastFailEvent
{
	public PlayerKnockBackFailEvent(PlayerObject _player, EnemyBase _enemy)
	{
		player = _player;
		enemy = _enemy;
	}


	// # FIELDS #

	public EnemyBase enemy;

	public PlayerObject player;
}
