/*
 * Configures a hard swamp dungeon whose boss list starts with RevenantGorgonBoss. Build then fixes
 * the enemy roster and trims it, adds one random enemy type and one random boss type from
 * InfoCarrier, generates a cave level with the swamp ruin tileset, and registers a
 * RevenantDungeonHandler.
 */
using System;
using UnityEngine;

[Serializable]
public class RevenantDungeon : DungeonBuilderBase
{
	public RevenantDungeon()
	{
		enemyLowerBound = 0.7f;
		enemyUpperBound = 0.6f;
		enemyHealthToughness = 1f;
		enemyDamageToughness = 1f;
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(SwampRegion01));
		regionPool.Add(typeof(SwampRegion02));
		bossTypeList.Add(typeof(RevenantGorgonBoss));
		addRandom = true;
		difficultyRating = Difficulty.Hard;
		introSongList.Clear();
		introSongList.Add("SwampAltIntro");
		normalSongList.Clear();
		normalSongList.Add("SwampAltLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		// The list is cleared after base.Build, so these six types replace whatever the base set.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(Gorgon));
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(MeatMan));
		// The trim runs before the random extra type is added, so that type is never trimmed away
		// here.
		TrimEnemiesSelectively();
		// The integer Random.Range excludes its maximum, so this picks an index from 0 to Count -
		// 1. An empty EnemyTypes list would make the indexing throw.
		int index = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[index]);
		int index2 = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
		// Build does not clear bossTypeList itself, so each call appends another random boss.
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[index2]);
		BuildLevel(_gridManager, new CaveGenerator(), new SwampRuinTileset(), _isRoot);
		EventManager.AddHandler(new RevenantDungeonHandler());
	}
}
