/*
 * A hard forest dungeon drawing on global and forest regions, with jungle music and DruidBoss as
 * its boss. Each Build replaces the enemy roster, lays out a StandardGenerator level and registers
 * a DruidDungeonHandler.
 */
using UnityEngine;

public class DruidDungeon : DungeonBuilderBase {

	public DruidDungeon() : base() {
	 	regionPool.Add(typeof(GlobalRegion01));
		
		regionPool.Add(typeof(ForestRegion01));
		regionPool.Add(typeof(ForestRegion02));
		
		enemyLowerBound = 0.6f;
		enemyUpperBound = 0.6f;
		
		enemyHealthToughness = 1.2f;
		enemyDamageToughness = 1.2f;
		bossTypeList.Add(typeof(DruidBoss));

		difficultyRating = Difficulty.Hard;

		introSongList.Clear();
		introSongList.Add("JungleIntro");

		normalSongList.Clear();
		normalSongList.Add("JungleLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);

		// Cleared after base.Build, so these five types replace whatever the base set, and
		// TrimEnemiesSelectively works on this list before the level is generated.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Druid));
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(Bandit));
		enemyTypeList.Add(typeof(ForestTroll));
		enemyTypeList.Add(typeof(Imp));	

		TrimEnemiesSelectively();

		base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 2, false), new ForestTileset(), _isRoot);

		EventManager.AddHandler(new DruidDungeonHandler());
	}
}
