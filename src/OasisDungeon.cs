/*
 * Sets up the oasis level. The constructor fills the region pool, boss, toughness and music lists.
 * Build then adds the enemy types, trims them, lays out the level and registers the mana handler.
 */
using System;

/// <summary>
/// Desert dungeon around an oasis, the goal of the first oasis quest.
/// </summary>
public class OasisDungeon : DungeonBuilderBase
{
    public OasisDungeon()
    {
        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(DesertRegion01));
        regionPool.Add(typeof(DesertRegion02));

        bossTypeList.Add(typeof(GooBlobBoss));

        enemyHealthToughness = 1f;
        enemyDamageToughness = 1f;

        // Both song lists are cleared first, so only the desert intro and loop remain in them.
        introSongList.Clear();
        introSongList.Add("DesertIntro");
        normalSongList.Clear();
        normalSongList.Add("DesertLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        enemyTypeList.Add(typeof(DesertTroll));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(Goat));

        // Trimming runs after all four enemy types are added, so it sees the full list.
        TrimEnemiesSelectively();

        BuildLevel(_gridManager, new OasisGenerator(20, 20, 20, 3, 7, true, 50), new DesertTileset(), _isRoot);

        // The handler is added after the level is built. It only acts on the root dungeon's grid.
        EventManager.AddHandler(new OasisDungeonHandler());
    }
}
