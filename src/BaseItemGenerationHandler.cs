/*
 * Handles the two dungeon item stages, generation and then placement, for a builder. On
 * generation, the root builder first lets every purchased preparation add its pickups. If glyph
 * weighting is enabled, one glyph is then chosen by a fixed type priority and moved to a low
 * placement level. Shops are placed last. On placement, pickups are placed before the root
 * builder's preparations run their post-placement effects. That order means those effects see the
 * final positions in the item list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BaseItemGenerationHandler : GameEventHandler
{ 
    public BaseItemGenerationHandler()
        : base(1)
    {
        typeList.Add(typeof(ItemGenerationEvent));
        typeList.Add(typeof(ItemPlacementEvent));
    }

    public virtual void ProcessGameEvent(ItemGenerationEvent _event)
    {
        DungeonBuilderBase builderBase = _event.parentBuilder;

        //Apply effect of preps
        if (builderBase.IsRoot)
        {
            foreach (BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations)
            {
                slot.PickupGeneration(builderBase);
            }
        }

        //Assure a full row of effects and give a non random weighting
        if (builderBase.GlyphWeighting)
        {
            // Collects only entries whose type is exactly ItemSpawnEvent and whose item is a
            // strict subclass of GlyphItem. A plain GlyphItem does not qualify.
            List<ItemSpawnEvent> glyphList = new List<ItemSpawnEvent>();

            //Find all glyphs
            foreach (SpawnPickupEventBase spawnPickup in builderBase.ItemList)
            {
                if (spawnPickup.GetType() == typeof(ItemSpawnEvent))
                {
                    ItemSpawnEvent itemSpawnEvent = (ItemSpawnEvent)spawnPickup;
                    if( itemSpawnEvent.item.GetType().IsSubclassOf(typeof(GlyphItem)))
                    {
                        glyphList.Add(itemSpawnEvent);
                    }

                }

            }

            //Define order of glyph priorities
            ItemSpawnEvent _theChosenGlyph = null;
            // The order of this list sets priority: a SummonGlyph is chosen over a SwapGlyph, and
            // so on down to FireballGlyph.
            List<Type> glyphPriority = new List<Type>();

            glyphPriority.Add(typeof(SummonGlyph));
            glyphPriority.Add(typeof(SwapGlyph));
            glyphPriority.Add(typeof(WallBlastGlyph));
            glyphPriority.Add(typeof(KnockBackGlyph));
            glyphPriority.Add(typeof(FireballGlyph));

            //Attempt to return glyphs that match the given priority
            foreach (Type glyphCheck in glyphPriority)
            {
                // Item types are compared exactly, so a subclass of a listed glyph is not matched
                // by this loop.
                foreach (ItemSpawnEvent glyph in glyphList)
                {
                    if (glyph.item.GetType() == glyphCheck)
                    {
                        _theChosenGlyph = glyph;

                        //Determine X and Y. Will favor using lower levels and a safe Y
                        int startY = Mathf.FloorToInt((builderBase.EnemyLowerBound * (builderBase.MaxDistance / (float)builderBase.BossLevel))
                                                        * 1f - builderBase.EnemyLowerBound * (builderBase.MaxDistance / (float)builderBase.BossLevel));
                        startY++;

                        GridPos pos = builderBase.MyGrid.GetRandomClearGridPos();

                        //Attempt to find a safe spot
                        while (builderBase.MyGrid.terrain[pos.x, pos.y].PlacementLevel > startY + builderBase.MaxDistance * builderBase.EnemyUpperBound / 2)
                        {
                            pos = builderBase.MyGrid.GetRandomClearGridPos();
                        }

                        _theChosenGlyph.gridX = pos.x;
                        _theChosenGlyph.gridY = pos.y;
                        // Only the first glyph of the matching type is repositioned, and all other
                        // glyphs keep their positions.
                        break;

                    }
                }

                // Stops the priority scan once any type has matched, so at most one glyph is
                // moved.
                if (_theChosenGlyph != null)
                {
                    break;
                }
            }
              
        }

        // Shops are placed after preparations and glyph handling have changed the item list.
        _event.parentBuilder.PlaceShops();
    }

    public virtual void ProcessGameEvent(ItemPlacementEvent _event)
    {
        // Pickups must have positions before PostPlacementEffect runs, because effects such as the
        // scout reveal read gridX and gridY from the item list.
        _event.parentBuilder.PlacePickups();

        DungeonBuilderBase builderBase = _event.parentBuilder;

        if (builderBase.IsRoot)
        {
            foreach (BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations)
            {
                slot.PostPlacementEffect(builderBase);
            }
        }
    }
}
