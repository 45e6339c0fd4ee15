/*
 * Runs the warlord level's two rules. Each death of an ordinary enemy in the main dungeon spawns a
 * SilverWarlordGoat of the same level on its tile, and every death there pulls all goats on that
 * level to random clear tiles near the player. The first melee hit, spell hit or knockback on the
 * warlord boss while the main dungeon is the current grid calls BossReact. BossReact sets bossHit
 * so later hits do nothing, removes ordinary enemies from the current grid and stacks resistances
 * onto the boss.
 */
using UnityEngine;


/// <summary>
/// Event handler for the silver warlord dungeon.
/// </summary>
public class SilverWarlordHandler : GameEventHandler
{
    /// <summary>
    /// One-shot latch shared by the three damage processors; it is set only in BossReact and never
    /// cleared, so the reaction happens once per handler.
    /// </summary>
    bool bossHit;
    /// <summary>
    /// Event Handler Constructor.
    /// This creates a list of game event types that
    /// the handler needs to be notified about.
    /// </summary>
    public SilverWarlordHandler() : base(5)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
        bossHit = false;
    }

    public virtual void BossReact(EnemyBase _boss)
    {
        bossHit = true;
        // The bubble has no portrait and sits at the centre of the boss tile, offset by the
        // current grid's world position.
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SilverWarlord_GoatStrike"), null,
               ImageAlign.left, new Vector2(_boss.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                        _boss.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
               SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        for (int x = 0; x < GameManager.gridManager.CurrentGrid.xBlocks; x++)//x
        {
            for (int y = 0; y < GameManager.gridManager.CurrentGrid.yBlocks; y++)//y
            {
                EnemyBase targetEnemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
                if (targetEnemy == null)
                {
                    continue;
                }
                // Bosses and subclasses of PlantBase are spared; every other enemy is removed
                // quietly with a short freeze animation.
                if (!targetEnemy.IsBoss && !targetEnemy.GetType().IsSubclassOf(typeof(PlantBase)))
                {
                    EventManager.AddEvent(new EnemyQuietRemoveEvent(targetEnemy));
                    EventManager.AddEvent(new AnimFreezeEvent(new GridPos(targetEnemy.GridPosX, targetEnemy.GridPosY), 0.01f));
                    // Both resistances are added again for each enemy removed, so the number of
                    // calls grows with how many enemies were on the grid.
                    _boss.Effects.AddEffectInstance(typeof(PhysicalResistEffect),
                        new PhysicalResistEffect(_boss.Effects, 4f, 90));
                    _boss.Effects.AddEffectInstance(typeof(MagicResistEffect),
                        new MagicResistEffect(_boss.Effects, 4f, 90));
                }
            }
        }
    }
    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        // All three damage processors share this guard: not yet reacted, main dungeon current, and
        // the target's type exactly SilverWarlordBoss, with subclasses excluded.
        if (!bossHit)
        {
            if (GameManager.gridManager.CurrentGrid.IsMainDungeon)
            {
                if (_event.enemy.GetType() == typeof(SilverWarlordBoss))
                {
                    BossReact(_event.enemy);
                }
            }
        }
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (!bossHit)
        {
            if (GameManager.gridManager.CurrentGrid.IsMainDungeon)
            {
                if (_event.enemy.GetType() == typeof(SilverWarlordBoss))
                {
                    BossReact(_event.enemy);
                }
            }
        }
    }

    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if (!bossHit)
        {
            if (GameManager.gridManager.CurrentGrid.IsMainDungeon)
            {
                if (_event.enemy.GetType() == typeof(SilverWarlordBoss))
                {
                    BossReact(_event.enemy);
                }
            }
        }
    }

    /// <summary>
    /// Handle enemy death. Slain enemies return as goats, and all goats gather around the player.
    /// </summary>
    /// <param name="_event">The event to process.</param>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.ParentLevel.IsMainDungeon)
        {
            // Goats, bosses and subclasses of PlantBase do not come back, so a slain goat never
            // spawns another.
            if (!_event.enemy.IsBoss && _event.enemy.GetType() != typeof(SilverWarlordGoat) && _event.enemy.GetType().IsSubclassOf(typeof(PlantBase)) == false)
            {
                EventManager.AddEvent(new EnemySpawnEvent(typeof(SilverWarlordGoat), _event.enemy.Level, _event.enemy.ParentLevel,
                        new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), null));
                // The level-up animation plays only when the death happened on the current grid.
                if (_event.enemy.ParentLevel == GameManager.gridManager.CurrentGrid)
                {
                    EventManager.AddEvent(new AnimLevelUpEvent(_event.enemy.GridPosX, _event.enemy.GridPosY, 0.1f));
                }
            }
            // Runs for every death in the main dungeon, boss deaths included; each goat gets its
            // own random clear tile near the player.
            for (int x = 0; x < _event.enemy.ParentLevel.xBlocks; x++)//x
            {
                for (int y = 0; y < _event.enemy.ParentLevel.yBlocks; y++)//y
                {
                    EnemyBase targetEnemy = _event.enemy.ParentLevel.GetEnemy(x, y);
                    if (targetEnemy == null)
                    {
                        continue;
                    }
                    if (targetEnemy.GetType() != typeof(SilverWarlordGoat))
                    {
                        continue;
                    }
                    GridPos target = targetEnemy.ParentLevel.GetRandomNearbyClearGridPos(new GridPos(_event.player.GridPosX, _event.player.GridPosY), true);
                    targetEnemy.MoveTo(target.x, target.y);
                }
            }
        }
    }
}
