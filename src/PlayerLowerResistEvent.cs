/*
 * Event recording that the player's resistances were lowered by the given float amount, which
 * ToString prints.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerLowerResistEvent : GameEvent
{
	public PlayerLowerResistEvent(PlayerObject _player, float _resistance)
	{
		player = _player;
		resistance = _resistance;
	}

	public override string ToString()
	{
		return base.ToString() + " Player resistances lowered " + resistance;
	}


	// # FIELDS #

	public PlayerObject player;

	public float resistance;
}
