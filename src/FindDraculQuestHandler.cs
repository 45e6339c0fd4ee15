/*
 * Runs the Dracul trial. Finding the trigger spawns a DraculGuardian and deletes both ends of the
 * stairs, trapping the player. Revealing the guardian gives it the player's race and class
 * portrait. Killing it completes the quest: the player levels up below 10 and loses 10 maximum
 * health, stairs back are spawned, and an altar for Dracul replaces the guardian. Later, the first
 * stairs trip into the main dungeon swaps those stairs for another altar. Stairs must be set by
 * the find handler before the death handler reads it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

[Serializable()]
public class FindDraculQuestHandler : QuestHandlerBase
{
    /// <summary>
    /// True from trigger to guardian death; it stops a second trial and gates the death handler.
    /// </summary>
    bool trialBegins;
    /// <summary>
    /// Set once the main-dungeon stairs have been swapped for an altar.
    /// </summary>
    bool altarSpawn;
    /// <summary>
    /// Keeps the guardian portrait change and its speech to the first reveal.
    /// </summary>
    bool guardian;

    /// <summary>
    /// Stairs on the trigger's cell, saved when removed; their destination and position later
    /// rebuild the way out.
    /// </summary>
    DungeonStairsInteraction stairs;
    /// <summary>
    /// Matching stairs at the far end, removed so the trial cannot be left.
    /// </summary>
    DungeonStairsInteraction stairs2;

    /// <summary>
    /// Created with the handler, so every altar and conversion it queues uses this one instance.
    /// </summary>
    GodDracul god = new GodDracul();

    public FindDraculQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
    {
        typeList.Add(typeof(FindDraculEvent));

        typeList.Add(typeof(RevealEvent));

        typeList.Add(typeof(EnemyDeathEvent));

        typeList.Add(typeof(DungeonStairsEvent));
    }
    
    public virtual void ProcessGameEvent(FindDraculEvent _event)
    {
        if (!parentQuest.Complete && !trialBegins)
        {                        
            trialBegins = true;

            // The guardian spawns at the player's current level on cell (5,5) of the current grid.
            EventManager.AddEvent(new EnemySpawnEvent(typeof(DraculGuardian), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(5, 5)));

            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindDracul_Trapped01"), null, ImageAlign.left, new Vector2(_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);

            // If several stairs share the trigger's cell, the last one listed is kept.
            foreach(PickupBase pickup in GameManager.gridManager.CurrentGrid.GetPickupList(_event.item.gridX, _event.item.gridY))
            {
                if(pickup is DungeonStairsInteraction)
                {
                    stairs = (DungeonStairsInteraction)pickup;
                }
            }

            // Needs stairs on the trigger's cell, since the next lines dereference them.
            stairs.Kill();

            GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, stairs);

            
            // Finds the paired stairs at the destination cell so the way back is cut as well.
            foreach (PickupBase pickup in stairs.destination.GetPickupList(stairs.destPos.x, stairs.destPos.y))
            {
                if (pickup is DungeonStairsInteraction)
                {
                    stairs2 = (DungeonStairsInteraction)pickup;
                }
            }

            stairs2.Kill();

            stairs.destination.RemovePickup(stairs.destPos.x, stairs.destPos.y, stairs2);
        }
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (!guardian)
        {
            if (_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) != null)
            {
                // Fetches the enemy a second time for the exact DraculGuardian type check.
                if (_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(DraculGuardian))
                {
                    string path = "textures/Portraits/";

                    // Builds a path such as "textures/Portraits/" + race portrait name + "/" +
                    // class portrait name.
                    path+= GameManager.player.Race.PortraitName + "/";

                    path += GameManager.player.Class.PortraitName;

                    //update dracul guardian portrait
                    _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).SpritePortrait = path;

                    guardian = true;

                    List<string> speechList = new List<string>() { TextManager.getTextManager().GetText("Quest_FindDracul_Trapped02"), TextManager.getTextManager().GetText("Quest_FindDracul_Trapped03") };

                    SpeechBubblePanel.CreateNew(speechList, null, ImageAlign.left, new Vector2(_event.xGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
                }
            }
        }
    }
    
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (!parentQuest.Complete)
        {
            // Only a guardian killed during the trial counts, because trialBegins is set only by
            // the find handler.
            if (trialBegins && _event.enemy.GetType() == typeof(DraculGuardian))
            {
                parentQuest.Complete = true;

                parentQuest.LockCompletion = true;

                // Ending the trial here means a later guardian death is ignored even if the
                // completion flags were reset.
                trialBegins = false;

                // Level 9 becomes 10; level 10 or above is left as is.
                if (GameManager.player.Level < 10)
                {
                    EventManager.AddEvent(new ChangeLevelNumberEvent(GameManager.player, GameManager.player.Level + 1));
                }

                // Health is clamped to the lowered maximum: health 55 with maximum 60 gives
                // maximum 50, and health becomes 50.
                GameManager.player.HealthMax -= 10;

                if (GameManager.player.Health > GameManager.player.HealthMax)
                {
                    GameManager.player.Health = GameManager.player.HealthMax;
                }

                GameManager.player.SetMiniHealthBar();

                EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.01f));

                List<string> speechList = new List<string>() { TextManager.getTextManager().GetText("Quest_FindDracul_Released01"), TextManager.getTextManager().GetText("Quest_FindDracul_Released02") };

                SpeechBubblePanel.CreateNew(speechList, null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

                // New stairs on cell (5,1) reuse the saved stairs' destination and position,
                // restoring the route the trial cut.
                EventManager.AddEvent(new DungeonStairsSpawnEvent(stairs.destination, stairs.destPos, GameManager.gridManager.CurrentGrid, new GridPos(5, 1)));

                // The altar takes the dead guardian's cell on its level.
                EventManager.AddEvent(new AltarSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), god));

                // Conversion uses DraculHandler directly rather than a handler read from the god.
                EventManager.AddEvent(new ConvertGodEvent(typeof(DraculHandler), god, 0));
            }
        }
    }

    public virtual void ProcessGameEvent(DungeonStairsEvent _event)
    {
        // The swap needs all three conditions: not yet done, quest complete, and the stairs lead
        // into the main dungeon.
        if (!altarSpawn)
        {
            if (parentQuest.Complete)
            {
                if (_event.stairs.destination.IsMainDungeon)
                {
                    List<PickupBase> pickupList = _event.stairs.destination.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y);

                    PickupBase pickup = null;

                    // Takes only the first DungeonStairsInteraction at the arrival cell.
                    foreach (PickupBase checkPickup in pickupList)
                    {
                        if (checkPickup.GetType() == typeof(DungeonStairsInteraction))
                        {
                            pickup = checkPickup;

                            break;
                        }
                    }

                    if (pickup != null)
                    {
                        // The stairs are removed before the altar is queued so the altar takes
                        // their cell.
                        _event.stairs.destination.RemovePickup(_event.stairs.destPos.x, _event.stairs.destPos.y, pickup);

                        pickup.Kill();

                        EventManager.AddEvent(new AltarSpawnEvent(_event.stairs.destination, _event.stairs.destPos, god));

                        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 20));

                        altarSpawn = true;
                    }
                }
            }
        }
    }
}
