/*
 * Signals that the player is cured of mana burn; PlayerManaBurnedRegenHandler restores the normal
 * regen handler when it sees this event.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerManaBurnCureEvent : GameEvent
{
	public PlayerManaBurnCureEvent(PlayerObject _player)
	{
		player = _player;
	}

	public override string ToString()
	{
		return base.ToString() + " Player cured of mana burn. ";
	}


	// # FIELDS #

	public PlayerObject player;
}
