/*
 * Routes enemy mana-burn strikes through a try event, which checks the player's immunities before
 * raising PlayerManaBurnedEvent. The real and simulated paths mirror each other, except that only
 * the real one uses up the single-use immunity.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerManaBurnedHandler : GameEventHandler
{
	public PlayerManaBurnedHandler()
	{
		typeList.Add(typeof(EnemyManaBurnStrikeEvent));
		typeList.Add(typeof(PlayerTryManaBurnEvent));
		simulatedTypeList.Add(typeof(EnemyManaBurnStrikeEvent));
		simulatedTypeList.Add(typeof(PlayerTryManaBurnEvent));
	}

	public virtual void ProcessGameEvent(EnemyManaBurnStrikeEvent _event)
	{
		EventManager.AddEvent(new PlayerTryManaBurnEvent(_event.player, _event.enemy));
	}

	public virtual void ProcessGameEvent(PlayerTryManaBurnEvent _event)
	{
		if (!_event.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_player)) && !_event.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_once)))
		{
			EventManager.AddEvent(new PlayerManaBurnedEvent(_event.player, _event.enemy));
		}
		// While present, the single-use immunity is used up on any attempt, after it has blocked
		// the burn above.
		if (_event.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_once)))
		{
			_event.player.Effects.RemoveEffect(typeof(ImmuneManaBurnEffect_once));
		}
	}

	public virtual void ProcessSimulatedGameEvent(EnemyManaBurnStrikeEvent _event)
	{
		EventManager.AddSimulatedEvent(new PlayerTryManaBurnEvent(_event.player, _event.enemy));
	}

	public virtual void ProcessSimulatedGameEvent(PlayerTryManaBurnEvent _event)
	{
		// The preview also skips a player who is already under ManaBurnEffect, and it never
		// removes the single-use immunity.
		if (!_event.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_player)) && !_event.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_once)) && !_event.player.Effects.CheckEffect(typeof(ManaBurnEffect)))
		{
			EventManager.AddSimulatedEvent(new PlayerManaBurnedEvent(_event.player, _event.enemy));
		}
	}
}
