/*
 * Event rules for the Revenant dungeon that apply only on the main dungeon level. The first melee
 * hit, spell hit or knockback on a RevenantGorgonBoss triggers BossReact once per handler
 * instance. BossReact strips ordinary enemies from the current grid and hardens the boss. Each
 * ordinary death spawns a PoisonZombie in place, and then every PoisonZombie on that level blinks
 * to a clear cell near the player.
 */
using System;
using UnityEngine;

[Serializable]
public class RevenantDungeonHandler : GameEventHandler
{
	/// <summary>
	/// Set by BossReact and never cleared, so the reaction happens at most once per handler.
	/// </summary>
	private bool bossHit;

	public RevenantDungeonHandler() : base(6)
	{
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		typeList.Add(typeof(PlayerDealSpellDamageEvent));
		typeList.Add(typeof(EnemyKnockBackEvent));
		bossHit = false;
	}

	/// <summary>
	/// Quietly removes each enemy on the current grid that is neither a boss nor a strict subclass
	/// of PlantBase, freezing the animation at its cell. For each removed enemy it adds physical
	/// and magic resist to the boss, so three removals add each effect three times. The speech
	/// bubble uses text 01 if anything was removed and 02 otherwise, centred on the boss cell in
	/// world space.
	/// </summary>
	public virtual void BossReact(EnemyBase _boss)
	{
		bossHit = true;
		bool flag = false;
		for (int i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++)
		{
			for (int j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++)
			{
				EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(i, j);
				if (enemy == null || enemy.IsBoss || enemy.GetType().IsSubclassOf(typeof(PlantBase)))
				{
					continue;
				}
				EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
				EventManager.AddEvent(new AnimFreezeEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0.01f));
				_boss.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_boss.Effects, 4f, 90));
				_boss.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_boss.Effects, 4f, 90));
				flag = true;
			}
		}
		if (flag)
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_RevenantDungeon_01"), null, ImageAlign.left, new Vector2(_boss.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _boss.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}
		else
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_RevenantDungeon_02"), null, ImageAlign.left, new Vector2(_boss.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _boss.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}
	}

	public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
	{
		// GetType() is compared exactly, so subclasses of RevenantGorgonBoss do not trigger the
		// reaction.
		if (!bossHit && GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(RevenantGorgonBoss))
		{
			BossReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if (!bossHit && GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(RevenantGorgonBoss))
		{
			BossReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
	{
		if (!bossHit && GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(RevenantGorgonBoss))
		{
			BossReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (!_event.enemy.ParentLevel.IsMainDungeon)
		{
			return;
		}
		// PoisonZombie deaths are excluded, so zombies do not breed more zombies.
		if (!_event.enemy.IsBoss && _event.enemy.GetType() != typeof(PoisonZombie) && !_event.enemy.GetType().IsSubclassOf(typeof(PlantBase)))
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonZombie), _event.enemy.Level, _event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), null));
			// The level-up animation plays only when the death happened on the grid being shown.
			if (_event.enemy.ParentLevel == GameManager.gridManager.CurrentGrid)
			{
				EventManager.AddEvent(new AnimLevelUpEvent(_event.enemy.GridPosX, _event.enemy.GridPosY, 0.1f));
			}
		}
		for (int i = 0; i < _event.enemy.ParentLevel.xBlocks; i++)
		{
			for (int j = 0; j < _event.enemy.ParentLevel.yBlocks; j++)
			{
				EnemyBase enemy = _event.enemy.ParentLevel.GetEnemy(i, j);
				// This double negative selects non-null enemies whose type is exactly
				// PoisonZombie.
				if (!(enemy == null) && !(enemy.GetType() != typeof(PoisonZombie)))
				{
					GridPos b = enemy.ParentLevel.GetRandomNearbyClearGridPos(new GridPos(_event.player.GridPosX, _event.player.GridPosY), true);
					EventManager.AddEvent(new EnemyBlinkEvent(enemy, b, true));
				}
			}
		}
	}
}
