/*
 * Sets up a hard dungeon with fixed tuning, two regions and grotto music, and gives it two
 * different bosses. The constructor fills in defaults. Build runs the base build first, then
 * refills the enemy and boss lists from InfoCarrier, and only then calls BuildLevel with an island
 * generator and tileset.
 */
using UnityEngine;

public class DoubleBossDungeon : DungeonBuilderBase
{
    public DoubleBossDungeon() : base()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;

        enemyHealthToughness = 1.1f;
        enemyDamageToughness = 1.1f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(CitySurroundsRegion01));

        // Build clears and replaces both RandomBoss entries.
        bossTypeList.Add(typeof(RandomBoss));
        bossTypeList.Add(typeof(RandomBoss));

        difficultyRating = Difficulty.Hard;

        chokeEnemies = 0;

        introSongList.Clear();
        introSongList.Add("GrottoIntro");

        normalSongList.Clear();
        normalSongList.Add("GrottoLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        enemyTypeList.Clear();
        enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);

        bossTypeList.Clear();

        int firstIndex = 0, secondIndex = 0;
        // Both indices start at 0, so the loop runs at least once, and it repeats until the two
        // differ. Random.Range with ints excludes the upper bound, so with 5 boss types each index
        // is 0 to 4.
        while (firstIndex == secondIndex)
        {
            firstIndex = Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
            secondIndex = Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
        }

        bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[firstIndex]);
        bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[secondIndex]);

        base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 4f, 5f, false, false, 0, true), new DungeonPainTileset(), _isRoot);
    }
}
