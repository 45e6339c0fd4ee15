/*
 * A dungeon builder with enemy bounds fixed at 0.5 and a single tundra region. It builds one
 * island level with a necro tileset after the base build. It places three god altars and adds
 * eight shop health potions on top of the base pickups.
 */
using UnityEngine;
using System;

public class TestDungeon : DungeonBuilderBase
{
    public TestDungeon() : base()
    {
        // Equal lower and upper bounds leave no range between them.
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        regionPool.Add(typeof(TundraRegion01));
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // The base build runs first, then BuildLevel generates the 20x20 island.
        base.Build(_gridManager, _isRoot);
        // Build Level
        base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 2.0f, 5.0f, true, true, 1, false), new NecroTileset(), _isRoot);
    }

    protected override void PlaceAltars()
    {
        AddItemEvent(typeof(AltarSpawnEvent), new System.Object[] { new GodTaurog() });
        AddItemEvent(typeof(AltarSpawnEvent), new System.Object[] { new GodMysteraAnnur() });
        AddItemEvent(typeof(AltarSpawnEvent), new System.Object[] { new GodJehoraJeheyu() });
    }

    public override void PopulatePickups()
    {
        base.PopulatePickups();

        // Queues eight separate ShopSpawnEvents, one potion each.
        for (int i = 0; i < 8; i ++)
        {
            AddItemEvent(typeof(ShopSpawnEvent), new System.Object[] { new HealthPotionItem() });
        }
    }
}
