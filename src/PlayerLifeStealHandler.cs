/*
 * Applies the player's life steal on real melee hits, healing the player or, with
 * BloodPowerEffect, restoring mana instead; the simulated path does nothing.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerLifeStealHandler : GameEventHandler
{
	public PlayerLifeStealHandler()
	{
		priority = 5;
		typeList.Clear();
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		simulatedTypeList.Clear();
		simulatedTypeList.Add(typeof(PlayerDealMeleeDamageEvent));
	}

	public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		// Skipped when the player has no health left or the enemy is bloodless.
		if (_event.player.Effects.CheckEffect(typeof(PlayerLifeStealEffect)) && _event.player.Health > 0 && !_event.enemy.Effects.CheckEffect(typeof(BloodlessEffect)))
		{
			PlayerLifeStealEffect effect = (PlayerLifeStealEffect)_event.player.Effects.GetEffectInstance(typeof(PlayerLifeStealEffect));
			if (_event.player.Effects.CheckEffect(typeof(BloodPowerEffect)))
			{
				// Mana path: the base amount, doubled against a lower-level enemy, is cut to
				// damage / level when the damage is below amount * level, with a minimum of 1 if
				// any damage was dealt. Amount 2 at level 5 against a lower enemy gives 4; a
				// 10-damage hit is below 20, so it gives 10 / 5 = 2.
				int lifeStealAmount = effect.lifeStealAmount;
				if (_event.enemy.Level < _event.player.Level)
				{
					lifeStealAmount *= 2;
				}
				if (_event.damage < lifeStealAmount * _event.player.Level)
				{
					lifeStealAmount = (int)Mathf.Round(_event.damage / _event.player.Level);
				}
				if (lifeStealAmount <= 0 && _event.damage > 0)
				{
					lifeStealAmount = 1;
				}
				_event.player.AddMana(lifeStealAmount);
			}
			else
			{
				// Heal path: the amount scales by player level, doubles against lower-level
				// enemies and is capped at the damage dealt. Amount 2 at level 5 gives 10, doubled
				// to 20, then capped to 15 for a 15-damage hit.
				int lifeStealAmount2 = effect.lifeStealAmount * _event.player.Level;
				if (_event.enemy.Level < _event.player.Level)
				{
					lifeStealAmount2 *= 2;
				}
				if (lifeStealAmount2 > _event.damage)
				{
					lifeStealAmount2 = _event.damage;
				}
				_event.player.AddHealth(lifeStealAmount2, true);
				EventManager.AddEvent(new PlayerLifeStealAmountEvent(lifeStealAmount2));
			}
			EventManager.AddEvent(new AudioLifestealEvent(0f, false));
			EventManager.AddEvent(new PlayerLifeStealEvent(_event.player, _event.enemy));
		}
	}

	public virtual void ProcessSimulatedGameEvent(PlayerDealMeleeDamageEvent _event)
	{
	}
}
