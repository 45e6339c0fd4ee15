/*
 * Tracks the Binlor altar's grid and cell, and shows a one-off hint when a wall is removed on that
 * grid. Finding the trigger completes the quest, takes the god from the altar on the trigger's
 * cell and queues its conversion. After completion, the first stairs trip into the main dungeon
 * replaces the arrival stairs with an altar for that god and grants piety. The handlers share
 * state, so order matters: god is filled only by the FindBinlorEvent handler, before the stairs
 * handler can use it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

[Serializable()]
public class FindBinlorQuestHandler : QuestHandlerBase
{
    /// <summary>
    /// Filled from the AltarInteraction on the trigger's cell when the quest completes; the stairs
    /// handler passes it to the replacement altar.
    /// </summary>
    GodBase god;

    /// <summary>
    /// Set once the stairs have been swapped for an altar, so the swap and the piety reward happen
    /// at most once.
    /// </summary>
    bool altarSpawn;

    /// <summary>
    /// Grid that held the Binlor altar; WallRemoveEvent only reacts on this grid.
    /// </summary>
    GridLevel grid;

    /// <summary>
    /// Keeps the detect message to a single showing for the whole quest.
    /// </summary>
    bool messageDone;

    /// <summary>
    /// Altar cell coordinates, used to anchor the detect speech bubble.
    /// </summary>
    int x;
    int y;

    public FindBinlorQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
    {
        typeList.Add(typeof(FindBinlorEvent));

        typeList.Add(typeof(DungeonStairsEvent));

        typeList.Add(typeof(WallRemoveEvent));

        typeList.Add(typeof(AltarSpawnEvent));
    }

    public virtual void ProcessGameEvent(AltarSpawnEvent _event)
    {
        // Uses an exact type match, so only a GodBinlor altar is recorded, not a subclass.
        if (_event.god.GetType() == typeof(GodBinlor))
        {
            grid = _event.parentLevel;

            x = _event.gridX;

            y = _event.gridY;
        }
    }


    public virtual void ProcessGameEvent(WallRemoveEvent _event)
    {
        if (_event.grid == grid && !messageDone)
        {
            // Bubble sits at the altar cell's centre plus the current grid's world offset: cell
            // (3,4) on a grid at (10,0) gives (13.5,4.5).
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindBinlor_Detect"), null, ImageAlign.left, new Vector2(x + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, y + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);

            messageDone = true;
        }
    }

    public virtual void ProcessGameEvent(FindBinlorEvent _event)
    {
        if(!parentQuest.Complete)
        {
            parentQuest.Complete = true;

            // Completion is locked as well as set, so the quest stays complete.
            parentQuest.LockCompletion = true;

            EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
                
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindBinlor_Released"), null, ImageAlign.left, new Vector2(_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);

            // Scans every pickup on the trigger's cell; if more than one is an AltarInteraction,
            // the last one listed supplies the god.
            foreach (PickupBase pickup in _event.item.ParentLevel.GetPickupList(_event.item.gridX, _event.item.gridY))
            {
                if (pickup.GetType() == typeof(AltarInteraction))
                    god = ((AltarInteraction)pickup).god;
            }

            // The conversion handler comes from the god itself, so this needs an altar sharing the
            // trigger's cell.
            EventManager.AddEvent(new ConvertGodEvent(god.HandlerType, god, 0));
        }
    }

    public virtual void ProcessGameEvent(DungeonStairsEvent _event)
    {
        // The stairs-to-altar swap needs all three conditions: not yet swapped, quest complete,
        // and the stairs lead into the main dungeon.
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
                        // The stairs are removed from the destination grid before the altar is
                        // queued, so the altar takes their cell.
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
