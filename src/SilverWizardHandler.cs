/*
 * Makes the wizard level's enemies scatter. Any player melee hit, spell hit or knockback while the
 * main dungeon is the current grid calls EnemiesReact, which teleports creatures to random clear
 * tiles on the current grid. No state is kept between calls, so every qualifying strike triggers a
 * fresh scatter.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Event handler for the silver wizard dungeon.
/// </summary>
public class SilverWizardHandler : GameEventHandler
{

    /// <summary>
    /// Event Handler Constructor.
    /// This creates a list of game event types that
    /// the handler needs to be notified about.
    /// </summary>
    public SilverWizardHandler() : base(5)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
    }

    public virtual void EnemiesReact(EnemyBase _boss)
    {
        for (int x = 0; x < GameManager.gridManager.CurrentGrid.xBlocks; x++)//x
        {
            for (int y = 0; y < GameManager.gridManager.CurrentGrid.yBlocks; y++)//y
            {
                EnemyBase targetEnemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
                if (targetEnemy == null)
                {
                    continue;
                }
                // A non-boss enemy moves unless it is slowed, and each one gets its own random
                // clear tile.
                if (!(targetEnemy.IsBoss || targetEnemy.Effects.CheckEffect(typeof(SlowedEffect))))
                {
                    GridPos emptyTile = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
                    // The blink animation is queued at the destination tile before the enemy is
                    // moved there.
                    EventManager.AddEvent(new AnimBlinkEvent(new GridPos(emptyTile.x, emptyTile.y),0.001f));
                    targetEnemy.MoveTo(emptyTile.x, emptyTile.y);
                }
                // A boss moves only once HasSpoken is true and while it is not slowed.
                if (targetEnemy.IsBoss)
                {
                    if (((EnemyBoss)targetEnemy).HasSpoken && !targetEnemy.Effects.CheckEffect(typeof(SlowedEffect)))
                    {
                        GridPos emptyTile = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
                        EventManager.AddEvent(new AnimBlinkEvent(new GridPos(emptyTile.x, emptyTile.y),0.001f));
                        targetEnemy.MoveTo(emptyTile.x, emptyTile.y);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Processor for a creature's spawning.
    /// </summary>
    /// <param name="_event">The event to process.</param>
    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
    }

    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        // Only the main dungeon needs to be current: there is no one-shot latch and no check on
        // the struck enemy's type.
        if (GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            EnemiesReact(_event.enemy);
        }
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            EnemiesReact(_event.enemy);
        }
    }
    
    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if (GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            EnemiesReact(_event.enemy);
        }
    }

}
