/*
 * Requests a mana change for the player and records the player's mana at construction, so ToString
 * shows both the change and the amount before it.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerManaEvent : GameEvent
{
	public PlayerManaEvent(PlayerObject _player, int _manaChange)
	{
		player = _player;
		currentMana = player.Mana;
		manaChange = _manaChange;
	}

	public override string ToString()
	{
		return string.Concat(new object[] { base.ToString(), " ", manaChange, " Mana (from ", currentMana, ")" });
	}


	// # FIELDS #

	public PlayerObject player;

	public int currentMana;

	public int manaChange;
}
