/*
 * Completes the Earthmother quest when its trigger is found. It plays the discovery animation and
 * speech, takes the god from the altar on the trigger's cell and queues its conversion with
 * EarthmotherHandler. After completion, the first stairs trip into the main dungeon replaces the
 * arrival stairs with an altar for that god and grants 20 piety. god is set only by the find
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

[Serializable()]
public class FindEarthmotherQuestHandler : QuestHandlerBase
{
    /// <summary>
    /// Filled from the AltarInteraction on the trigger's cell; the stairs handler passes it to the
    /// new altar.
    /// </summary>
    GodBase god;

    /// <summary>
    /// Keeps the stairs-to-altar swap to a single time.
    /// </summary>
    bool altarSpawn;

    public FindEarthmotherQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
    {
        typeList.Add(typeof(FindEarthmotherEvent));

        typeList.Add(typeof(DungeonStairsEvent));
    }

    public virtual void ProcessGameEvent(FindEarthmotherEvent _event)
    {
        if (!parentQuest.Complete)
        {
            parentQuest.Complete = true;

            // Locking keeps the quest marked complete.
            parentQuest.LockCompletion = true;

            EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));

            // Bubble sits at the trigger cell's centre plus the current grid's world offset.
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindEarthmother_Released"), null, ImageAlign.left, new Vector2(_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);

            // If more than one altar shares the cell, the last listed supplies the god.
            foreach (PickupBase pickup in _event.item.ParentLevel.GetPickupList(_event.item.gridX, _event.item.gridY))
            {
                if (pickup.GetType() == typeof(AltarInteraction))
                    god = ((AltarInteraction)pickup).god;
            }

            EventManager.AddEvent(new ConvertGodEvent(typeof(EarthmotherHandler), god, 0));
        }
    }
    
    public virtual void ProcessGameEvent(DungeonStairsEvent _event)
    {
        // The swap needs all three conditions: not done yet, quest complete, and the stairs lead
        // into the main dungeon.
        if (!altarSpawn)
        {
            if (parentQuest.Complete)
            {
                if (_event.stairs.destination.IsMainDungeon)
                {   
                    List<PickupBase> pickupList = _event.stairs.destination.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y);

                    PickupBase pickup = null;

                    // Takes the first DungeonStairsInteraction at the arrival cell.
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
                        // The stairs are removed before the altar is queued, so the altar takes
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
