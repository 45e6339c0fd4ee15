/*
 * Sets up a hard, swamp-themed dungeon. The constructor fixes enemy scaling, the region and boss
 * pools and the music. Build assembles the enemy roster, generates the level, then registers a
 * SlimePitHandler for kill-count events.
 */
using System;

public class SlimePitDungeon : DungeonBuilderBase
{
    public SlimePitDungeon()
    {
        enemyLowerBound = 0.7f;
        enemyUpperBound = 0.6f;
        enemyHealthToughness = 1.2f;
        enemyDamageToughness = 1.2f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(SwampRegion01));
        regionPool.Add(typeof(SwampRegion02));

        bossTypeList.Add(typeof(MeatManBoss));
        bossTypeList.Add(typeof(GooBlobBoss));

        difficultyRating = Difficulty.Hard;

        // Clearing before adding replaces the inherited intro track instead of appending to it;
        // the loop list below is handled the same way.
        introSongList.Clear();
        introSongList.Add("SwampAltIntro");

        normalSongList.Clear();
        normalSongList.Add("SwampAltLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // This runs after base.Build, so this fixed roster of seven types replaces whatever the
        // base set up before TrimEnemiesSelectively works on it.
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(MeatMan));
        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(AcidBlob));
        enemyTypeList.Add(typeof(CubeBlob));
        enemyTypeList.Add(typeof(SlimeBlob));
        enemyTypeList.Add(typeof(SlimeZombie));
        TrimEnemiesSelectively();

        // Unity's integer Random.Range excludes its upper bound, so choice falls in 0..Count-1.
        // The chosen type is added after the trim, so that trim cannot remove it.
        int choice = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
        enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[choice]);

        base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 3, 4f, true, true, 0, false), new SwampRuinTileset(), _isRoot);

        EventManager.AddHandler(new SlimePitHandler());
    }
}
