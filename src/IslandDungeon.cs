/*
 * Sets up a hard island dungeon with two region types and enemy health and damage scaled by 1.1.
 * Build runs the base setup, then replaces the enemy list with InfoCarrier's types before
 * generating the level with the damp tileset.
 */
using System.Collections.Generic;
using UnityEngine;

public class IslandDungeon : DungeonBuilderBase
{
	public IslandDungeon() : base()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.5f;

		enemyHealthToughness = 1.1f;
		enemyDamageToughness = 1.1f;

		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(CitySurroundsRegion01));

		difficultyRating = Difficulty.Hard;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);

		base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 4.0f, 5.0f, false, false, 0, true), new DungeonDampTileset(), _isRoot);
	}
}
