/*
 * Hides the way to the dwarves until the main-dungeon boss falls. The spawn handler records the
 * dwarf as targetEnemy. Stairs leading to the dwarf's level are stored and removed when spawned,
 * and boss exits on other levels are deleted. Revealing a main-dungeon boss knocks out every
 * dungeon exit on that grid. The boss's death puts the stored stairs on its cell. Talking to the
 * dwarf completes the quest and spawns an exit nearby. targetEnemy must be set before the stairs
 * or boss-exit events arrive, and storedStairs before the boss dies.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

[Serializable()]
public class FindDwarvesQuestHandler : QuestHandlerBase
{
    bool hasSpoken;

    /// <summary>
    /// Once true, newly spawned stairs to the dwarf's level are no longer hidden.
    /// </summary>
    bool killedBoss;

    /// <summary>
    /// The dwarf found at its spawn cell; its level decides which stairs and exits to suppress.
    /// </summary>
    EnemyBase targetEnemy;

    /// <summary>
    /// Stairs to the dwarf's level held back until the boss dies, then placed on the boss's cell.
    /// </summary>
    DungeonStairsInteraction storedStairs;

    public FindDwarvesQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
    {
        // Sets this handler's priority to 99.
        priority = 99;

        typeList.Add(typeof(FindDwarvesEvent));

        typeList.Add(typeof(DungeonStairsSpawnEvent));

        typeList.Add(typeof(DungeonBossExitSpawnEvent));

        typeList.Add(typeof(EnemySpawnEvent));

        typeList.Add(typeof(EnemyDeathEvent));

        typeList.Add(typeof(RevealEvent));
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // Reads whichever enemy now stands on the spawn cell and checks it for the exact
        // DwarfFindPacifist type.
        if (_event.parentLevel.GetEnemy(_event.gridX, _event.gridY).GetType() == typeof(DwarfFindPacifist))
        {
            targetEnemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.IsBoss)
        {
            if (_event.enemy.ParentLevel.IsMainDungeon)
            {
                killedBoss = true;

                // The stored stairs get their graphic back and take the boss's cell on its level.
                storedStairs.RestoreGraphic();

                storedStairs.PlaceInGrid(_event.enemy.ParentLevel, _event.enemy.GridPosX, _event.enemy.GridPosY);
            }
        }
    }


    public virtual void ProcessGameEvent(DungeonBossExitSpawnEvent _event)
    {
        DungeonBossExitInteraction bossExit = null;

        // If several boss exits share the cell, the last one listed is checked.
        foreach (PickupBase pickup in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
        {
            if (pickup.GetType() == typeof(DungeonBossExitInteraction))
                bossExit = (DungeonBossExitInteraction)pickup;
        }

        if (bossExit != null)
        {
            // Boss exits survive only on the dwarf's level; any other is removed and killed.
            if (bossExit.ParentLevel != targetEnemy.ParentLevel)
            {
                _event.parentLevel.RemovePickup(_event.gridX, _event.gridY, bossExit);

                bossExit.Kill();
            }
        }
    }

    public virtual void ProcessGameEvent(DungeonStairsSpawnEvent _event)
    {
        if (!killedBoss)
        {
            // Only stairs whose destination is the dwarf's level are held back; others are left
            // alone.
            DungeonStairsInteraction stairs = null;

            foreach (PickupBase pickup in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
            {
                if (pickup.GetType() == typeof(DungeonStairsInteraction))
                    stairs = (DungeonStairsInteraction)pickup;
            }

            if (stairs != null)
            {
                if (stairs.destination == targetEnemy.ParentLevel)
                {
                    // Kept so they can be placed again when the boss dies.
                    storedStairs = stairs;

                    _event.parentLevel.RemovePickup(_event.gridX, _event.gridY, stairs);

                    stairs.Kill();
                }
            }
        }
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (_event.grid.IsMainDungeon)
        {
            if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos))
            {
                EnemyBase enemy = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos);

                if (enemy.IsBoss)
                {
                    // Every cell of the grid is scanned, so each dungeon exit is removed, not just
                    // one near the boss.
                    for (int i = 0; i < _event.grid.xBlocks; i++)
                    {
                        for (int j = 0; j < _event.grid.yBlocks; j++)
                        {
                            PickupBase target = null;

                            foreach (PickupBase pickup in _event.grid.GetPickupList(i, j))
                            {
                                if (pickup.GetType() == typeof(DungeonExitInteraction))
                                    target = pickup;
                            }

                            if (target != null)
                            {
                                // Each removal gets its own wall destruction animation and
                                // wall-break sound with a 0.5 argument.
                                EventManager.AddEvent(new AnimWallDestructionEvent(new GridPos(i, j), 0.5f));

                                EventManager.AddEvent(new AudioWallBreakEvent(0.5f, true));

                                _event.grid.RemovePickup(i, j, target);

                                target.Kill();
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void ProcessGameEvent(FindDwarvesEvent _event)
    {
        if (!parentQuest.Complete)
        {
            List<ButtonBase> enemyChoice = new List<ButtonBase>();

            string speech = string.Empty;

            // Bubble position is the grid's world offset plus the dwarf's cell centre.
            Vector2 speechPosition = new Vector2(GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.gridManager.CurrentGrid.transform.position.y) + new Vector2(_event.actor.GridPosX + 0.5f, _event.actor.GridPosY + 0.5f);

            speech = TextManager.getTextManager().GetText("Quest_FindDwarves_Talk");

            SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speech, _event.actor.GetPortrait(2, 2), ImageAlign.left, speechPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);

            parentQuest.Complete = true;

            // The exit goes on a random clear cell near the dwarf, with a glow on the same cell.
            GridPos exitPos = _event.actor.ParentLevel.GetRandomNearbyClearGridPos(new GridPos(_event.actor.GridPosX, _event.actor.GridPosY));

            EventManager.AddEvent(new DungeonExitSpawnEvent(_event.actor.ParentLevel, exitPos));

            EventManager.AddEvent(new GlowSpawnEvent(_event.actor.ParentLevel, exitPos, true));

            // The dwarf is taken out quietly after speaking.
            EventManager.AddEvent(new EnemyQuietRemoveEvent(_event.actor));
        }
    }
} 
