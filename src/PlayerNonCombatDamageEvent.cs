/*
 * Non-combat damage to the player, with a flag for other damage sources. finalPlayerHealth holds
 * the player's Health as read when the event is built.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerNonCombatDamageEvent : GameEvent
{
	public PlayerNonCombatDamageEvent(PlayerObject _player, int _damage, bool _otherDamage)
	{
		player = _player;
		damage = _damage;
		otherDamage = _otherDamage;
		finalPlayerHealth = player.Health;
	}

	public override string ToString()
	{
		return base.ToString() + " (Damage: " + damage + ", non-combat)";
	}


	// # FIELDS #

	public PlayerObject player;

	public int damage;

	public int finalPlayerHealth;

	public bool otherDamage;
}
