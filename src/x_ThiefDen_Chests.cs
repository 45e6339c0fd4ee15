/*
 * Occupied preparation slot costing 5. During pickup generation it removes every gold pickup from
 * the builder's item list and adds five chest pickups in their place.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class x_ThiefDen_Chests : OccupiedSlot
{
    public x_ThiefDen_Chests()
    {
        listText = TextManager.getTextManager().GetText("ThiefDen_PrepName_Chests");
        toolTip = TextManager.getTextManager().GetText("ThiefDen_PrepDesc_Chests");
        cost = 5;
    }

    public override int GetSpriteNumber()
    {
        return 3076;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        List<GoldSpawnEvent> goldEvents = new List<GoldSpawnEvent>();
        foreach (SpawnPickupEventBase itemEvent in _builder.ItemList)
        {
           
            // Only exact GoldSpawnEvent matches are taken; subclasses of it are kept.
            if (itemEvent.GetType() == typeof(GoldSpawnEvent))
            {
                GoldSpawnEvent gEvent = (GoldSpawnEvent)itemEvent;
                goldEvents.Add(gEvent);
            }
        }
        // Removal is a second pass because changing the list inside the first foreach would throw.
        foreach (SpawnPickupEventBase thisEvent in goldEvents)
        {
            _builder.ItemList.Remove(thisEvent);
        }
        for (int i = 0; i < 5; i++)
        {
            // The third argument lands in the band i*3 to i*3+2, since Unity's integer
            // Random.Range excludes its maximum: i=0 gives 0 to 2 and i=4 gives 12 to 14, so the
            // five values never repeat.
            _builder.ItemList.Add(new ChestSpawnEvent(_builder.MyGrid, new GridPos(), i * 3 + UnityEngine.Random.Range(0, 3)));
        }
    }
}
