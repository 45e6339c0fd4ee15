/*
 * Replaces the shifting-dungeon handler for a serpent quest. Setup clears level-1 enemies from the
 * root level and gives every enemy there a death-gaze strike. Whenever one of the two serpent boss
 * types blinks, its listed effects are stripped and re-rolled at random. Once two boss deaths have
 * been counted, a closing message shows and the female flag is forced on.
 */
using System;
using UnityEngine;

/*****
 * Triple Quest 3.02: The Serpent
 * Gimmick Blink Shuffle
 * If a boss blinks, it loses its effects and gets random new ones
*****/

public class TripleDungeonHandler_Q302 : ShiftingDungeonHandler
{
    /// <summary>
    /// Counts down from 2 on each IsBoss death; any boss type counts, not only the two serpent
    /// bosses.
    /// </summary>
    int bossCount;
    
    public TripleDungeonHandler_Q302()
    {
        typeList.Add(typeof(TripleDungeonInitEvent_Q101));

        bossCount = 2;
    }

    /// <summary>
    /// Before this subclass is added, removes the handler the manager returns for the
    /// ShiftingDungeonHandler type.
    /// </summary>
    public override void PreAdditionHook()
    {
        base.PreAdditionHook();
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(ShiftingDungeonHandler)));
    }

    public virtual void ProcessGameEvent(TripleDungeonInitEvent_Q101 _event)
    {
        GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
        // Remove level-1 enemies
        // Give every enemy a death gaze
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
                    // Keeps an enemy that already has a death-gaze strike from getting a second
                    // instance. Level-1 enemies queued for removal above are also checked here.
                    if (!grid.GetEnemy(i, j).Effects.CheckEffect(typeof(DeathGazeStrikeEffect)))
                    {
                        grid.GetEnemy(i, j).Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(grid.GetEnemy(i, j).Effects, 1f));
                    }
                }
            }
        }

        // Change the player
        GameManager.player.PlayerName = TextManager.getTextManager().GetText("PlayerName_TripleQuest302");
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PlayerSpeech_TripleQuest302"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
    }

    /// <summary>
    /// Overrides the base blink handling without calling it. Only the two serpent boss types,
    /// matched exactly, are changed.
    /// </summary>
    public override void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q302_1) || _event.enemy.GetType() == typeof(TripleQuestBoss_Q302_2))
        {
            // Remove all effects
            if (_event.enemy.Effects.CheckEffect(typeof(DeathGazeStrikeEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(DeathGazeStrikeEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(PoisonStrikeEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(MagicRetaliationEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(MagicRetaliationEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(UndeadEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(BloodlessEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(BloodlessEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(CurseStrikeEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(CurseStrikeEffect));
            }
            if (_event.enemy.Effects.CheckEffect(typeof(MagicDamageEffect)))
            {
                _event.enemy.Effects.RemoveEffect(typeof(MagicDamageEffect));
            }

            // Add one or two random effects
            int effectNum = UnityEngine.Random.Range(0, 5);
            switch (effectNum)
            {
                case 0:
                    _event.enemy.Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(_event.enemy.Effects, 1f));
                    break;
                case 1:
                    _event.enemy.Effects.AddEffect(typeof(PoisonStrikeEffect));
                    break;
                case 2:
                    _event.enemy.Effects.AddEffect(typeof(MagicRetaliationEffect));
                    break;
                case 3:
                    _event.enemy.Effects.AddEffect(typeof(UndeadEffect));
                    _event.enemy.Effects.AddEffect(typeof(BloodlessEffect));
                    break;
                case 4:
                    _event.enemy.Effects.AddEffect(typeof(CurseStrikeEffect));
                    break;
            }
            // A second, independent roll of 0 or 1 adds MagicDamage half the time, so a boss ends
            // with one to three rolled effects. For example, rolls of 3 and then 0 give Undead,
            // Bloodless and MagicDamage.
            effectNum = UnityEngine.Random.Range(0, 2);
            switch (effectNum)
            {
                case 0:
                    _event.enemy.Effects.AddEffect(typeof(MagicDamageEffect));
                    break;
                case 1:
                    break;
            }
        }
    }

    public override void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Base handling runs first, then the count; the message fires only when the count lands
        // exactly on zero.
        base.ProcessGameEvent(_event);
        if (_event.enemy.IsBoss)
        {
            bossCount--;
            if (bossCount == 0)
            {
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest302_2"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
                // This flag pair is the reverse of what the goat quest sets on its boss deaths.
                InfoCarrier.GetInfoCarrier().ForceFemale = true;
                InfoCarrier.GetInfoCarrier().ForceMale = false;
            }
        }
    }
}
