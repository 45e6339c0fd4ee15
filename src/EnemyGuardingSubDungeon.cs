/*
 * Builds a sub-dungeon from the fixed guard set piece with a dungeon tileset. While finalising
 * pickups, it queues a randomly chosen enemy type at the Safe cell (4,4) and a random health, mana
 * or attack item at (4,6), before the base finalisation runs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class EnemyGuardingSubDungeon : DungeonBuilderBase
{
    //-----------------------
    //Constructor functions
    //-----------------------
    public EnemyGuardingSubDungeon()
    {
        
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new EnemyGuardSetPieceGenerator(), new DungeonTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        //random enemy type
        Type enemyType;
        List<Type> etypes;
        etypes = InfoCarrier.GetInfoCarrier().EnemyTypes;
        // Range with int arguments excludes its upper bound, so the index runs from 0 to Count-1.
        // With an empty EnemyTypes list, the indexer throws.
        enemyType = etypes[UnityEngine.Random.Range(0, etypes.Count)];

        //treasure promise
        EventManager.AddEvent(new EnemySpawnEvent(enemyType, 5, myGrid, new GridPos(4, 4), null));

        //randomised prize! all the other items are also aspirational so players automatically learn
        List<Type> types = new List<Type>();
        types.Add(typeof(HealthSpawnEvent));
        types.Add(typeof(ManaSpawnEvent));
        types.Add(typeof(AttackSpawnEvent));
        Type itemType = types[UnityEngine.Random.Range(0, types.Count)];
        AddItemEvent(itemType, new object[0], new GridPos(4, 6));

        base.FinalisePickups();
    }
}
