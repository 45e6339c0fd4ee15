/*
 * Configures the Dragon Isle dungeon: enemy bounds and toughness, three region types, one child
 * set piece and vicious difficulty. Its own intro and loop songs replace the inherited ones. Build
 * runs the base build first, then replaces the enemy and boss type lists. Only after that does it
 * call BuildLevel with an IslandGenerator and the forest tileset and register DragonIsleHandler.
 */
using UnityEngine;

public class DragonIsleDungeon : DungeonBuilderBase
{
    public DragonIsleDungeon() : base()
    {
        enemyLowerBound = 0.7f;
        enemyUpperBound = 0.4f;
        enemyHealthToughness = 1.4f;
        enemyDamageToughness = 1.4f;
        
        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(ForestRegion01));
        regionPool.Add(typeof(ForestRegion02));

        childDungeons.Add(new DragonIsleSetPiece());
        
        bossTypeList.Add(typeof(DragonSpawnBoss));

        difficultyRating = Difficulty.Vicious;
        
        introSongList.Clear();
        introSongList.Add("DragonIsleIntro_1");
        
        normalSongList.Clear();
        normalSongList.Add("DragonIsleLoop_1");
    }
    
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(DragonSpawn));
        enemyTypeList.Add(typeof(Druid));
        enemyTypeList.Add(typeof(ForestTroll));
        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Zombie));
        
        // Clearing drops the single boss type set in the constructor, so two boss types are in the
        // list when BuildLevel runs.
        bossTypeList.Clear();
        bossTypeList.Add(typeof(DragonSpawnBoss));
        bossTypeList.Add(typeof(DragonIsleBoss));
        
        BuildLevel(_gridManager, new IslandGenerator(20, 20, 4f, 5f, false, false, 0, true), new ForestTileset(), _isRoot);
        EventManager.AddHandler(new DragonIsleHandler()); 
    }
}
