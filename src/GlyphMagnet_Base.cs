using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Preparation that, during dungeon generation, gives the player one glyph from the level's spawns
/// instead of placing it on the grid.
/// </summary>
public class GlyphMagnet_Base : OccupiedSlot
{
    //a list of the glyph types this includes, in order of preference from earliest to latest
    protected List<System.Type> glyphList;

    public GlyphMagnet_Base()
    {
        //set the initial default text
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_AttackForHealth");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_AttackForHealth");
        cost = 20;
        glyphList = new List<System.Type>();
    }

    /// <summary>
    /// Grants at most one glyph: the first glyphList type that spawns here, otherwise a random
    /// glyph spawn; nothing if the level has none.
    /// </summary>
    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        //retrieve the list of item spawns from the builder, filtering out all non-glyph stuff
        List<ItemSpawnEvent> glyphSpawnList = new List<ItemSpawnEvent>();
        foreach (SpawnPickupEventBase item in _builder.ItemList)
        {
            // Exact type test, so subclasses of ItemSpawnEvent are left out.
            if (item.GetType() == typeof(ItemSpawnEvent))
            {
                ItemSpawnEvent gs = (ItemSpawnEvent)item;
                // IsSubclassOf excludes a bare GlyphItem; only derived glyph types count.
                if (gs.item.GetType().IsSubclassOf(typeof(GlyphItem)))
                {
                    glyphSpawnList.Add(gs);
                }
            }
        }

        //if no glyph spawns exist, just exit
        if (glyphSpawnList.Count == 0)
            return;

        //search for our preferred options
        ItemSpawnEvent targetEvent = null;
        foreach (System.Type preferredType in glyphList)
        {
            foreach (ItemSpawnEvent gsEvent in glyphSpawnList)
            {
                if (gsEvent.item.GetType() == preferredType)
                {
                    targetEvent = gsEvent;

                    //instead of spawning the item for this event, grant it immediately
                    //cannot set this up as a proper event as it needs to happen prior to the actual pickup being spawned
                    EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), gsEvent.item));
                    // Removing the spawn keeps the granted glyph from also appearing as a pickup;
                    // the loop walks glyphSpawnList and breaks right after.
                    _builder.ItemList.Remove(gsEvent);
                    break;
                }
            }

            if (targetEvent != null)
                break;
        }

        //if we haven't still found a target item, just select one at random from the available ones
        if (targetEvent == null)
        {
            targetEvent = glyphSpawnList[UnityEngine.Random.Range(0, glyphSpawnList.Count)];

            //instead of spawning the item for this event, grant it immediately
            //cannot set this up as a proper event as it needs to happen prior to the actual pickup being spawned
            EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), targetEvent.item));
            _builder.ItemList.Remove(targetEvent);
        }
    }
}
