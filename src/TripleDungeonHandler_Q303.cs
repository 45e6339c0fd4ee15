/*
 * Replaces the demon-library handler for a dragon quest and reuses its inherited bossList,
 * bossGrid and killNum. Spawn events sort enemies: mirrors go into mirrorBossList,
 * TripleQuestBoss_Q303 bosses into bossList, and TripleQuestBoss_Q303_2 is removed from the main
 * dungeon but marks bossGrid elsewhere. Hitting or knocking back any mirror re-rolls the stats of
 * all listed mirrors, and a mirror's death summons ten heroes. Each main-dungeon boss death grants
 * piety and gives death protection to a random remaining boss, until the fifth death opens the
 * side wall and reveals cell (10,10).
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/*****
 * Triple Quest 3.03: The Dragon
 * Hitting a mirror reshuffles the stats of all mirrors
 * Killing a mirror summons heroes
*****/

public class TripleDungeonHandler_Q303 : DemonLibraryHandler
{
    /// <summary>
    /// revealList holds each dragon boss already revealed, so its speech plays only once;
    /// mirrorBossList holds the living mirrors to re-roll.
    /// </summary>
    List<EnemyBase> revealList;
    List<EnemyBase> mirrorBossList;
    /// <summary>
    /// Set on the first mirror death so that its speech plays only once.
    /// </summary>
    bool bribeSpoken;

    public TripleDungeonHandler_Q303()
    {
        typeList.Add(typeof(TripleDungeonInitEvent_Q101));
        typeList.Add(typeof(TripleDungeonTransformEvent_Q101));
        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(RevealEvent));

        revealList = new List<EnemyBase>();
        mirrorBossList = new List<EnemyBase>();
    }

    /// <summary>
    /// Before this subclass is added, removes the handler the manager returns for the
    /// DemonLibraryHandler type.
    /// </summary>
    public override void PreAdditionHook()
    {
        base.PreAdditionHook();
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(DemonLibraryHandler)));
    }

    /// <summary>
    /// Shows the transforming enemy's speech with its portrait and registers the bubble as a popup
    /// panel. The position uses the current level's world offset, not the offset of the enemy's own
    /// level.
    /// </summary>
    public virtual void ProcessGameEvent(TripleDungeonTransformEvent_Q101 _event)
    {
        GridLevel grid = _event.enemy.ParentLevel;

        List<ButtonBase> buttons = new List<ButtonBase>();
        string boss = string.Empty;
        boss = TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest303_7");

        SpriteBase sprite = _event.enemy.GetPortrait(2, 2);

        Vector2 mouse = new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
        SpeechBubblePanel spb = SpeechBubblePanel.CreateNew(boss, sprite, ImageAlign.left, mouse, SpeechBubbleAlign.none, SpeechBubbleType.speech);

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(spb));
    }

    public virtual void ProcessGameEvent(TripleDungeonInitEvent_Q101 _event)
    {
        GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
        // Remove level-1 enemies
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

        // Change the player
        GameManager.player.PlayerName = TextManager.getTextManager().GetText("PlayerName_TripleQuest303");
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PlayerSpeech_TripleQuest303"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
    }

    /// <summary>
    /// Re-rolls every listed mirror. Damage becomes 1 to 149, because int Range excludes the upper
    /// bound. MagicDamage is added when a 0 to 9 roll exceeds 5, four chances in ten. The physical
    /// and magic resists are rebuilt with a first value that is a whole number from 1 to 80. Old
    /// effects are removed before the new ones are added.
    /// </summary>
    public virtual void AdjustMirrors()
    {
        foreach (EnemyBase mirrors in mirrorBossList)
        {
            mirrors.Damage = UnityEngine.Random.Range(1, 150);
            mirrors.Effects.RemoveEffect(typeof(MagicDamageEffect));
            if (UnityEngine.Random.Range(0, 10) > 5)
            {
                mirrors.Effects.AddEffect(typeof(MagicDamageEffect));
            }
            mirrors.Effects.RemoveEffect(typeof(PhysicalResistEffect));
            mirrors.Effects.RemoveEffect(typeof(MagicResistEffect));
            mirrors.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(mirrors.Effects, Mathf.Floor(UnityEngine.Random.Range(1f, 80f)), 100));
            mirrors.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(mirrors.Effects, Mathf.Floor(UnityEngine.Random.Range(1f, 80f)), 100));

            // Each mirror plays its own fail animation, while the sound is queued once after the
            // loop.
            EventManager.AddEvent(new AnimCastFailEvent(new GridPos(mirrors.GridPosX, mirrors.GridPosY), 0.01f));
        }
        EventManager.AddEvent(new AudioConvertItemEvent(0.01f));
    }
    
    /// <summary>
    /// Hitting any mirror re-rolls all mirrors, not just the one hit. Each hit on
    /// TripleQuestBoss_Q303_2 adds physical and magic resist instances built with 5 and 90. The
    /// spell and knockback overloads repeat the same two checks.
    /// </summary>
    public override void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303mirror))
        {
            AdjustMirrors();
        }
        if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303_2))
        {
            _event.enemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 5, 90));
            _event.enemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_event.enemy.Effects, 5, 90));
        }
    }
    public override void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303mirror))
        {
            AdjustMirrors();
        }
        if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303_2))
        {
            _event.enemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 5, 90));
            _event.enemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_event.enemy.Effects, 5, 90));
        }
    }
    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303mirror))
        {
            AdjustMirrors();
        }
        if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303_2))
        {
            _event.enemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 5, 90));
            _event.enemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_event.enemy.Effects, 5, 90));
        }
    }

    /// <summary>
    /// Only the first reveal of each dragon boss speaks, and the text depends on how many have been
    /// revealed so far. For example, the third distinct boss uses EnemyBossSpeech_TripleQuest303_3,
    /// while the first one and any sixth or later use the base id.
    /// </summary>
    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos))
        {
            EnemyBase enemy = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos);
            if (enemy.GetType() == typeof(TripleQuestBoss_Q303))
            {
                if (!revealList.Contains(enemy))
                {
                    revealList.Add(enemy);
                    string textID = "EnemyBossSpeech_TripleQuest303";
                    if (revealList.Count == 2)
                    {
                        textID = "EnemyBossSpeech_TripleQuest303_2";
                    }
                    if (revealList.Count == 3)
                    {
                        textID = "EnemyBossSpeech_TripleQuest303_3";
                    }
                    if (revealList.Count == 4)
                    {
                        textID = "EnemyBossSpeech_TripleQuest303_4";
                    }
                    if (revealList.Count == 5)
                    {
                        textID = "EnemyBossSpeech_TripleQuest303_5";
                    }
                    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText(textID), enemy.GetPortrait(2, 2), ImageAlign.left, new Vector2(_event.xGridPos + 0.5f + _event.grid.transform.position.x, _event.yGridPos + 0.5f + _event.grid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
                }
            }
        }
    }

    /// <summary>
    /// Overrides the base spawn handling without calling it. It reads the enemy at the event's
    /// cell, so the spawned enemy is expected to be there when this runs.
    /// </summary>
    public override void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (_event.enemyType == typeof(TripleQuestBoss_Q303mirror))
        {
            mirrorBossList.Add(_event.parentLevel.GetEnemy(_event.gridX, _event.gridY));
        }

        if (_event.enemyType == typeof(TripleQuestBoss_Q303))
        {
            bossList.Add(_event.parentLevel.GetEnemy(_event.gridX, _event.gridY));
        }
        // A TripleQuestBoss_Q303_2 spawned in the main dungeon is quietly removed; a spawn in any
        // other level records that level as bossGrid.
        if (_event.enemyType == typeof(TripleQuestBoss_Q303_2))
        {
            if (_event.parentLevel.IsMainDungeon)
            {
                EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
                EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
            }
            else
            {
                bossGrid = _event.parentLevel;
            }
        }
    }


    public override void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303mirror))
        {
            // Dropping the dead mirror from the list keeps later re-rolls from touching it.
            mirrorBossList.Remove(_event.enemy);
            if (!bribeSpoken)
            {
                bribeSpoken = true;
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest303_8"), _event.enemy.GetPortrait(2, 2), ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + _event.enemy.ParentLevel.transform.position.x, _event.enemy.GridPosY + 0.5f + _event.enemy.ParentLevel.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
            }
            // Ten level-1 heroes spawn at random clear cells of the current level, each with two
            // fireball animations one second apart. The delays step by 0.2 per hero: hero 0 gets
            // 0.2 and 1.2, and hero 9 gets 2.0 and 3.0.
            for (int i = 0; i < 10; i++)
            {
                GridPos pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
                EventManager.AddEvent(new EnemySpawnEvent(typeof(HeroEnemyTriple), 1, GameManager.gridManager.CurrentGrid, pos, null));
                EventManager.AddEvent(new AnimFireballEvent(pos, 0.2f + i / 5f));
                EventManager.AddEvent(new AnimFireballEvent(pos, 1.2f + i / 5f));
            }
        }
        // Its death spawns a level-11 witch on the same level and changes the music, passing 5 as
        // an extra argument.
        if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303_2))
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(WitchTriple), 11, _event.enemy.ParentLevel, new GridPos(), null));
            EventManager.AddEvent(new MusicIntroLoopThemeEvent("KingdomCompleteIntro", "KingdomCompleteLoop", 5f)); // Change the music
        }

        // Counts only boss deaths inside the main dungeon; killNum comes from the base class.
        if (_event.enemy.ParentLevel.IsMainDungeon && _event.enemy.IsBoss)
        {
            killNum++;
            if (killNum < 5)
            {
                // For kills 1 to 4, grants 100 piety and gives death protection to a random boss
                // still in bossList. int Range excludes Count, so the index is valid, but the list
                // must hold at least one other boss.
                EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 100));

                bossList.Remove(_event.enemy);
                EnemyBase boss = bossList[UnityEngine.Random.Range(0, bossList.Count)];
                boss.Effects.AddEffect(typeof(DeathProtectionEffect));
                EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(boss.GridPosX, boss.GridPosY), 0.1f));
            }
            // The fifth kill changes the music and shows two bubbles: one centred on cell (10,10)
            // of the current level and one on the dead boss's cell.
            if (killNum == 5)
            {
                EventManager.AddEvent(new MusicIntroLoopThemeEvent("TutorialIntro", "TutorialLoop")); // Change the music
                // Deathly message
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest303_6_2"), null, ImageAlign.left, new Vector2(10.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 10.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest303_6"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

                // Move the side wall
                for (int i = 0; i < _event.enemy.ParentLevel.xBlocks; i++)
                {
                    for (int j = 0; j < _event.enemy.ParentLevel.yBlocks; j++)
                    {
                        // Every cell of the boss's level whose flags include the bit value 8 is
                        // set Destructible and then removed. When a BinlorHandler is registered,
                        // the no-piety wall removal is used instead.
                        if (((int)(_event.enemy.ParentLevel.GetGridFlags(new GridPos(i, j))) & 8) > 0)
                        {
                            _event.enemy.ParentLevel.SetGridFlags(new GridPos(i, j), GridFlags.Destructible);
                            if (EventManager.GetHandlerByType(typeof(BinlorHandler)) != null)
                            {
                                EventManager.AddEvent(new WallRemoveNoPietyEvent(_event.enemy.ParentLevel, new GridPos(i, j)));
                            }
                            else
                            {
                                EventManager.AddEvent(new WallRemoveEvent(_event.enemy.ParentLevel, new GridPos(i, j)));
                            }
                        }
                    }
                }
                // Cell (10,10) is revealed only if its reveal level is below 2.
                if (_event.enemy.ParentLevel.terrain[10, 10].RevealLevel < 2)
                {
                    EventManager.AddEvent(new RevealEvent(_event.enemy.ParentLevel, 10, 10));
                }
            }
        }
    }

}
