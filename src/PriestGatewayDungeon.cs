/*
 * Sets up a dungeon with three region types, a vampire boss, enemy toughness of 1, and tundra
 * intro and loop music in place of the base song lists. Build runs the base build, then adds three
 * enemy types and trims the list with TrimEnemiesSelectively. It finally builds the level from a
 * 20 by 20 island generator and the ice cave tileset.
 */
using UnityEngine;

public class PriestGatewayDungeon : DungeonBuilderBase
{
    public PriestGatewayDungeon() : base()
    {
        this.regionPool.Add(typeof(GlobalRegion01));
        this.regionPool.Add(typeof(TundraRegion01));
        this.regionPool.Add(typeof(TundraRegion02));

        this.bossTypeList.Add(typeof(VampireBoss));

		this.enemyHealthToughness = 1f;
		this.enemyDamageToughness = 1f;

        // The song lists are cleared first, so only the tundra tracks remain.
        this.introSongList.Clear();
        this.introSongList.Add("TundraIntro");

        this.normalSongList.Clear();
        this.normalSongList.Add("TundraLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);


        // Enemy types are added after base.Build and before trimming, so the trim step sees them.
        this.enemyTypeList.Add(typeof(Vampire));
        this.enemyTypeList.Add(typeof(MeatMan));
        this.enemyTypeList.Add(typeof(Golem));



        this.TrimEnemiesSelectively();

        IslandGenerator islandGenerator = new IslandGenerator(20, 20, 4f, 5f, true, true, 0, false);

        this.BuildLevel(_gridManager, islandGenerator, new IceCaveTileset(), _isRoot);
    }
}
