/*
 * Builds a hard labyrinth level with cave tiles and jungle music, using choke settings applied per
 * level. A fixed roster is trimmed and then topped up with one random enemy type and one random
 * boss type from the shared info carrier. Build runs base.Build first, since the roster is rebuilt
 * after it, and registers the dungeon handler last.
 */
using System;
using UnityEngine;

public class MinotaurDungeon : DungeonBuilderBase
{
	public MinotaurDungeon()
	{
		enemyLowerBound = 0.7f;
		enemyUpperBound = 0.4f;

		enemyHealthToughness = 1.3f;
		enemyDamageToughness = 1.3f;

		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(ForestRegion01));
		regionPool.Add(typeof(ForestRegion02));

		bossTypeList.Add( typeof(MinotaurBoss) );

		addRandom = true;
		difficultyRating = Difficulty.Hard;

		chokeEnemies = 1;
		chokePerLevel = true;

		introSongList.Clear(); introSongList.Add("JungleIntro");
		normalSongList.Clear(); normalSongList.Add("JungleLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(DragonSpawn));
		enemyTypeList.Add(typeof(Gorgon));
		enemyTypeList.Add(typeof(Zombie));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Goblin));


		TrimEnemiesSelectively();

		// Integer Random.Range excludes its maximum, so the index stays inside the list. An empty
		// list would make the indexer throw.
		int indxEnemy = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		enemyTypeList.Add( InfoCarrier.GetInfoCarrier().EnemyTypes[indxEnemy  ]);

		int indxBoss = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
		// The random boss is added alongside the minotaur boss, not in place of it.
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[indxBoss]);

		// Build as a maze
		BuildLevel(_gridManager, new LabyrinthGenerator(true), new CaveTileset(), _isRoot);

		EventManager.AddHandler(new MinotaurDungeonHandler());

	} // end Build

}
