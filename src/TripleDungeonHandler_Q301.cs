/*
 * Replaces the standard blood-pickup handler with a variant for a goat-boss quest. Setup clears
 * level-1 enemies from the root level and scatters thirty blood pickups. After that, any melee
 * hit, spell hit or knockback on the TripleQuestBoss_Q301 boss spawns five more blood pickups on
 * its level, as long as more than five clear blocks remain. Picking up blood while under the
 * Sanguine effect drinks it and costs health, never below 1. The first drink and every boss death
 * show speech.
 */
using System;
using UnityEngine;

/*****
 * Triple Quest 3.01: Goat
 * Fully emphasize on the blood gain mechanics
 * 
 * If the boss is hit or knocked back, the boss summons more blood to its grid
*****/

public class TripleDungeonHandler_Q301 : BloodPickupHandler
{
    /// <summary>
    /// Set on the first drink so that its speech appears only once.
    /// </summary>
    bool bloodFound;

    public TripleDungeonHandler_Q301()
    {
        typeList.Add(typeof(TripleDungeonInitEvent_Q101));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));

        bloodFound = false;
    }

    /// <summary>
    /// Before this handler is added, removes the handler the manager returns for the
    /// BloodPickupHandler type, so that handler's blood processing is replaced by this subclass.
    /// </summary>
    public override void PreAdditionHook()
    {
        base.PreAdditionHook();
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(BloodPickupHandler)));
    }

    public virtual void ProcessGameEvent(TripleDungeonInitEvent_Q101 _event)
    {
        GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
        // Remove level-1 enemies
        // Put in bloodpickups randomly
        for (int i = 0; i < grid.xBlocks; i++)
        {
            for (int j = 0; j < grid.yBlocks; j++)
            {
                if (grid.IsEnemy(i, j))
                {
                    if (grid.GetEnemy(i, j).Level == 1)
                    {
                        EventManager.AddEvent(new EnemyQuietRemoveEvent(grid.GetEnemy(i, j)));
                    }
                }
            }
        }
        // Thirty random clear cells each get a queued blood spawn.
        for (int i = 0; i < 30; i++)
        {
            EventManager.AddEvent(new BloodSpawnEvent(grid, grid.GetRandomClearGridPos()));
        }

        // Change the player
        GameManager.player.PlayerName = TextManager.getTextManager().GetText("PlayerName_TripleQuest301");
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PlayerSpeech_TripleQuest301"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
    }

    public virtual void ProcessGameEvent(BloodPickupEvent _event)
    {
        // Acts only when at most one BloodPickupEvent is still unprocessed in the queue; while
        // several are pending, this check skips them.
        if (EventManager.GetUnProcessessedEventsByType(typeof(BloodPickupEvent)).Count <= 1)
        {
            if (GameManager.player.Effects.CheckEffect(typeof(SanguineEffect)))
            {
                EventManager.AddEvent(new PlayerDrinkBloodpoolEvent(GameManager.player));
                EventManager.AddEvent(new AudioPickupEvent(0f));
                // Without Sanguine nothing happens here, and the pickup stays on the grid.
                _event.item.Kill();
                GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
            }
        }
    }

    public override void ProcessGameEvent(PlayerDrinkBloodpoolEvent _event)
    {
        if (GameManager.player.Effects.CheckEffect(typeof(SanguineEffect)))
        {
            SanguineEffect sanguine = (SanguineEffect)_event.player.Effects.GetEffectInstance(typeof(SanguineEffect));
            // The loss is the truncated share of maximum health, capped at Health - 1 so the
            // player keeps at least 1. With HealthMax 50 and bloodPercent 0.2 the share is 10, but
            // at Health 6 the cap makes it 5, leaving 1.
            int hpLoss = Mathf.Min((int)(_event.player.HealthMax * sanguine.bloodPercent), _event.player.Health - 1);
            
            EventManager.AddEvent(new PlayerHealthEvent(_event.player, -hpLoss));
        }

        if (!bloodFound)
        {
            bloodFound = true;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest301_3"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
        }
    }

    /// <summary>
    /// CountClearBlocks acts as a guard, so five random clear positions are requested only when
    /// more than five exist; at exactly five, nothing spawns.
    /// </summary>
    void BossReact(EnemyBase _boss)
    {
        // The boss summons more blood to its grid
        if (_boss.ParentLevel.CountClearBlocks() > 5)
        {
            for (int i = 0; i < 5; i++)
            {
                EventManager.AddEvent(new BloodSpawnEvent(_boss.ParentLevel, _boss.ParentLevel.GetRandomClearGridPos()));
            }
        }
    }

    /// <summary>
    /// Uses an exact type comparison, so only TripleQuestBoss_Q301 itself triggers the reaction,
    /// not a subclass. The spell and knockback overloads do the same.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q301))
        {
            BossReact(_event.enemy);
        }
    }
    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q301))
        {
            BossReact(_event.enemy);
        }
    }
    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q301))
        {
            BossReact(_event.enemy);
        }
    }

    public override void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Base death handling runs first. Then each boss death, not just the last one, shows the
        // speech and forces the male flag on and the female flag off.
        base.ProcessGameEvent(_event);
        if (_event.enemy.IsBoss)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest301_2"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
            InfoCarrier.GetInfoCarrier().ForceFemale = false;
            InfoCarrier.GetInfoCarrier().ForceMale = true;
        }
    }
}
