/*
 * Sets up a desert dungeon with fixed regions, bosses, toughness and music. On each build it adds
 * its enemy types, trims them, generates an oasis level with a desert tileset and registers an
 * oasis event handler.
 */
using System;

public class WizardGatewayDungeon : DungeonBuilderBase
{
    public WizardGatewayDungeon()
    {
        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(DesertRegion01));
        regionPool.Add(typeof(DesertRegion02));

        bossTypeList.Add(typeof(NorthWarlockBoss));
        bossTypeList.Add(typeof(GooBlobBoss));

        enemyHealthToughness = 1f;
        enemyDamageToughness = 1f;

        // Clearing first drops any inherited songs, so only the desert tracks remain.
        introSongList.Clear();
        introSongList.Add("DesertIntro");
        normalSongList.Clear();
        normalSongList.Add("DesertLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // Enemies are added after base.Build, and DesertTroll is entered twice in the list.
        enemyTypeList.Add(typeof(DesertTroll));
        enemyTypeList.Add(typeof(DesertTroll));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Wraith));

        // Trimming runs after the additions so it sees the full enemy list.
        TrimEnemiesSelectively();

        bool hasMistera = false;

        foreach (Type godType in godTypeList)
        {
            if (godType == typeof(GodMysteraAnnur)){ hasMistera = true; }
        }

        BuildLevel(_gridManager, new OasisGenerator(20,20,20,3,7,true,50), new DesertTileset(), _isRoot);

        EventManager.AddHandler(new OasisDungeonHandler());

    }
}
