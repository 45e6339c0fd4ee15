/*
 * Configures a Hard dungeon with desert regions, moderate enemy toughness, the DesertDragonBoss
 * and its own music. Build replaces the enemy roster and trims it. It then builds a central-pool
 * level with the desert tileset and registers a DesertDragonDungeonHandler.
 */
using UnityEngine;

public class DesertDragonDungeon: DungeonBuilderBase
{
	public DesertDragonDungeon()
	{
		this.regionPool.Add(typeof (GlobalRegion01));
		this.regionPool.Add(typeof (DesertRegion01));
		this.regionPool.Add(typeof (DesertRegion02));
		this.enemyLowerBound = 0.55f;
		this.enemyUpperBound = 0.45f;
		this.enemyHealthToughness = 1.15f;
		this.enemyDamageToughness = 1.15f;
		this.bossTypeList.Add(typeof (DesertDragonBoss));
		this.difficultyRating = Difficulty.Hard;
		this.introSongList.Clear();
		this.introSongList.Add("DesertIntro2");
		this.normalSongList.Clear();
		this.normalSongList.Add("DesertLoop2");
		return;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		// The roster is set after base.Build and trimmed by TrimEnemiesSelectively before
		// BuildLevel runs the generator.
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof (DragonSpawn));
		this.enemyTypeList.Add(typeof (AnimatedArmour));
		this.enemyTypeList.Add(typeof (Bandit));
		this.enemyTypeList.Add(typeof (ThrallBandit));
		this.enemyTypeList.Add(typeof (Shade));
		this.TrimEnemiesSelectively();
		base.BuildLevel(_gridManager, new CentralPoolGenerator(20, 20, 20, 2, 4, true, 4), new DesertTileset(), _isRoot);
		EventManager.AddHandler(new DesertDragonDungeonHandler());
		return;
	}
}
