/*
 * Turns melee hits into knock-back events when the attacker carries a KnockBackEffect, for both
 * player-on-enemy and enemy-on-player hits. Real events use live health and damage values.
 * Simulated events read the precomputed attackInfo and react only to the first attack of a
 * sequence.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerKnockBackHandler : GameEventHandler
{
	public PlayerKnockBackHandler()
	{
		priority = 5;
		// The default type list is cleared so that only the two melee damage events are handled.
		typeList.Clear();
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		typeList.Add(typeof(EnemyDealMeleeDamageEvent));
		simulatedTypeList.Add(typeof(PlayerDealMeleeDamageEvent));
		simulatedTypeList.Add(typeof(EnemyDealMeleeDamageEvent));
	}

	public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if (_event.enemy.Health > 0 && _event.player.Effects.CheckEffect(typeof(KnockBackEffect)))
		{
			KnockBackEffect effect = (KnockBackEffect)_event.player.Effects.GetEffectInstance(typeof(KnockBackEffect));
			// Strength is the player's adjusted base damage scaled by the effect's percent and
			// truncated: 40 damage at 25 percent gives 10. The push comes from the player's grid
			// cell.
			EventManager.AddEvent(new EnemyKnockBackEvent(_event.enemy, new GridPos(_event.player.GridPosX, _event.player.GridPosY), (int)(_event.player.AdjustedBaseDamage / 100f * effect.knockBackPercent), _event.attackInfo));
		}
	}

	public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
	{
		if (_event.dealsDamage && _event.enemy.Effects.CheckEffect(typeof(KnockBackEffect)))
		{
			KnockBackEffect effect = (KnockBackEffect)_event.enemy.Effects.GetEffectInstance(typeof(KnockBackEffect));
			EventManager.AddEvent(new EnemyDealKnockBackEvent(_event.enemy, _event.player, (int)(_event.enemy.Damage / 100f * effect.knockBackPercent), _event.attackInfo));
		}
	}

	public virtual void ProcessSimulatedGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		// attackCount 0 limits the preview to the first attack. The push origin is the path's last
		// position before the enemy, falling back to the player's cell when that position is
		// outside the grid.
		if (_event.attackInfo.enemyHealthEnd > 0 && _event.player.Effects.CheckEffect(typeof(KnockBackEffect)) && _event.attackInfo.attackCount == 0)
		{
			KnockBackEffect effect = (KnockBackEffect)_event.player.Effects.GetEffectInstance(typeof(KnockBackEffect));
			GridPos lastPosition = GameManager.interfaceManager.pathManager.GetLastPosition(_event.enemy.GridPosX, _event.enemy.GridPosY);
			if (!GameManager.gridManager.CurrentGrid.InBounds(lastPosition))
			{
				lastPosition = new GridPos(_event.player.GridPosX, _event.player.GridPosY);
			}
			EventManager.AddSimulatedEvent(new EnemyKnockBackEvent(_event.enemy, lastPosition, (int)(_event.attackInfo.playerBaseDamage / 100f * effect.knockBackPercent), _event.attackInfo));
		}
	}

	public virtual void ProcessSimulatedGameEvent(EnemyDealMeleeDamageEvent _event)
	{
		// The enemy's knock-back is previewed only when the player survives the hit or the
		// death-protection stack change is negative.
		if (_event.dealsDamage && _event.enemy.Effects.CheckEffect(typeof(KnockBackEffect)) && _event.attackInfo.attackCount == 0 && (_event.attackInfo.playerHealthEnd > 0 || _event.attackInfo.playerDeathProtectionStacksMod < 0))
		{
			KnockBackEffect effect = (KnockBackEffect)_event.enemy.Effects.GetEffectInstance(typeof(KnockBackEffect));
			EventManager.AddSimulatedEvent(new EnemyDealKnockBackEvent(_event.enemy, _event.player, (int)(_event.attackInfo.enemyBaseDamage / 100f * effect.knockBackPercent), _event.attackInfo));
		}
	}
}
