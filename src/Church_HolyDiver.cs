/*
 * A church prep slot costing 31. Once placed, it picks one altar at random from the builder's
 * spawned items and queues a WorshipGodEvent for that altar's god, using the god's own handler
 * type.
 */
using System.Collections.Generic;
using UnityEngine;

public class Church_HolyDiver : OccupiedSlot
{
    public Church_HolyDiver()
    {
        this.listText = TextManager.getTextManager().GetText("Church_PrepName_HolyDiver");
        this.toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_HolyDiver");
        this.cost = 31;
    }

    public override int GetSpriteNumber()
    {
        return 16395;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder)
    {
        List<AltarSpawnEvent> list = new List<AltarSpawnEvent>();
        foreach (SpawnPickupEventBase spawnPickupEventBase in _builder.ItemList)
        {
            // This is an exact type match, so subclasses of AltarSpawnEvent are not collected.
            if (spawnPickupEventBase.GetType() == typeof(AltarSpawnEvent))
            {
                list.Add((AltarSpawnEvent)spawnPickupEventBase);
            }
        }
        // With no altars among the items, the slot has no effect.
        if (list.Count <= 0)
        {
            return;
        }
        // Random.Range with int arguments excludes the upper bound, so with 3 altars the index is
        // 0, 1 or 2, each equally likely.
        AltarSpawnEvent altarSpawnEvent = list[UnityEngine.Random.Range(0, list.Count)];
        EventManager.AddEvent(new WorshipGodEvent(altarSpawnEvent.god.HandlerType, altarSpawnEvent.god));
    }
}
