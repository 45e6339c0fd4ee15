/*
 * Child dungeon for StandardDungeon, with its own enemy bounds and wall and floor sprite paths; it
 * builds the same labyrinth level and five enemy types as its parent.
 */
using System;

public class StandardDungeonExpo : DungeonBuilderBase
{
    public StandardDungeonExpo()
    {
        enemyLowerBound = 0.95f;
        enemyUpperBound = 0.25f;
        // Resource paths for the wall and floor textures of this level.
        wallSprite = "textures/Wall";
        floorSprite = "textures/Dirt_Mass";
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
