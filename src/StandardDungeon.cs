/*
 * Dungeon builder with one StandardDungeonExpo child and a WarlockBoss boss type; Build adds five
 * enemy types and then builds a labyrinth level with the swamp tileset.
 */
using System;
using UnityEngine;

public class StandardDungeon : DungeonBuilderBase
{
    public StandardDungeon()
    {
        childDungeons.Add(new StandardDungeonExpo());
        bossTypeList.Add(typeof(WarlockBoss));
    }

    public override void Build(GridManager _gridManager, Boolean _isRoot)
    {
        enemyTypeList.Add(typeof(Bandit));
        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Warlock));
        enemyTypeList.Add(typeof(Serpent));
        BuildLevel(_gridManager, new LabyrinthGenerator(false), new SwampTileset(), _isRoot);
    }
}
