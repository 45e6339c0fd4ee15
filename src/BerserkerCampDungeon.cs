/*
 * A Hard dungeon builder for the berserker camp, with tundra regions, tundra music and an ice cave
 * tileset. Build runs the base setup first, then replaces and trims the enemy list. It then adds
 * one random boss from InfoCarrier's BossTypes beside BerserkerBoss, builds an 18 by 18 river
 * level, and registers BerserkerCampHandler on the grid.
 */
using UnityEngine;

public class BerserkerCampDungeon : DungeonBuilderBase
{
    public BerserkerCampDungeon() : base()
    {
        enemyLowerBound = 0.6f;
        enemyUpperBound = 0.45f;
        enemyHealthToughness = 1;
        enemyDamageToughness = 1;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(TundraRegion01));
        regionPool.Add(typeof(TundraRegion02));

        bossTypeList.Add(typeof(BerserkerBoss));

        addRandom = true;

        difficultyRating = Difficulty.Hard;

        introSongList.Clear();
        introSongList.Add("TundraIntro");
        normalSongList.Clear();
        normalSongList.Add("TundraLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // The list is cleared after base.Build, so these six types replace whatever it held before
        // TrimEnemiesSelectively runs on them.
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(BerserkerEnemy));
        enemyTypeList.Add(typeof(IceTroll));
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Warlock));
        enemyTypeList.Add(typeof(ViperSerpent));
        enemyTypeList.Add(typeof(Wraith));

        TrimEnemiesSelectively();

        // Random.Range with int bounds excludes the upper bound, so the index falls between 0 and
        // Count - 1. BossTypes must hold at least one entry.
        int randBossPos = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
        bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[randBossPos]);

        base.BuildLevel(_gridManager, new StandardRiverGenerator(18, 18, 3, 3, 2), new IceCaveTileset(), _isRoot);

        // The handler is added after BuildLevel, so it receives myGrid as it stands once the level
        // is built.
        EventManager.AddHandler(new BerserkerCampHandler(myGrid));
    }
}
