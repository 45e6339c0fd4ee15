/*
 * Reacts to a GoldCrusaderBoss. A spawn event for one below level 10 marks it as having already
 * spoken. On the main dungeon grid, every melee hit, spell hit or knockback against it runs
 * BossReact. BossReact reads the player's crusader momentum. While that momentum is below 15, it
 * keeps a living boss protected from death and shows a speech bubble over it, or it strips that
 * protection once the boss's health is already zero.
 */
using UnityEngine;

public class GoldCrusaderHandler : GameEventHandler
{
    /// <summary>
    /// Registered at priority 90 for the four event types handled below, each with a matching
    /// ProcessGameEvent overload.
    /// </summary>
    public GoldCrusaderHandler() : base(90)
    {
        this.typeList.Add(typeof(EnemySpawnEvent));
        this.typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        this.typeList.Add(typeof(PlayerDealSpellDamageEvent));
        this.typeList.Add(typeof(EnemyKnockBackEvent));
    }

	public virtual void BossReact(EnemyBase _boss)
	{
		CrusaderMomentumEffect crusaderMomentumEffect = (CrusaderMomentumEffect)GameManager.player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect));
		// Example: momentum 14 with boss health 30 shows the bubble and adds protection; momentum
		// 15 or more leaves the boss and its effects unchanged.
		if (crusaderMomentumEffect.momentum < 15)
		{
			if (_boss.Health > 0)
			{
				// The bubble sits at the centre of the boss's cell: its grid coordinates plus 0.5,
				// shifted by the current grid's world position.
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_GoldCrusader_BossStrike"), null, ImageAlign.left, new Vector2(_boss.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _boss.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
				if (!_boss.Effects.CheckEffect(typeof(DeathProtectionEffect)))
				{
					_boss.Effects.AddEffect(typeof(DeathProtectionEffect));
				}
			}
			else if (_boss.Effects.CheckEffect(typeof(DeathProtectionEffect)))
			{
				_boss.Effects.RemoveEffect(typeof(DeathProtectionEffect));
			}
		}
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (_event.enemyType == typeof(GoldCrusaderBoss) && _event.level < 10)
		{
			EnemyBoss enemyBoss = (EnemyBoss)_event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
			enemyBoss.hasSpoken = true;
		}
	}

	public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
	{
		// GetType equality matches only the exact GoldCrusaderBoss type, not subclasses; the same
		// test guards the two damage handlers below.
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(GoldCrusaderBoss))
		{
			BossReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(GoldCrusaderBoss))
		{
			BossReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(GoldCrusaderBoss))
		{
			BossReact(_event.enemy);
		}
	}
}
