/*
 * Dungeon builder with a GorgonBoss boss type that fills a six-type enemy list and builds an
 * open-area level with the swamp tileset.
 */
using System;
using UnityEngine;

public class StandardDungeon2 : DungeonBuilderBase
{

    public StandardDungeon2()
    {
        bossTypeList.Add(typeof(GorgonBoss));
    }

    public override void Build(GridManager _gridManager, Boolean _isRoot)
    {

        enemyTypeList.Add(typeof(Djinn));
        enemyTypeList.Add(typeof(Imp));
        enemyTypeList.Add(typeof(DesertTroll));
        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(Gorgon));


        // The generator's numeric arguments are passed as they stand; only the swamp tileset and
        // the root flag come from this class.
        BuildLevel(_gridManager, new OpenAreaGenerator(20, 20, 20, 2, 4, false), new SwampTileset(), _isRoot);

    }

    public override void PopulatePickups()
    {
        // Keeps the base pickup behaviour unchanged.
        base.PopulatePickups();
    }
}
