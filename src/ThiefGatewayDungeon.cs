/*
 * Swamp dungeon builder that draws from one global and two swamp regions, with a SerpentBoss,
 * swamp intro and loop music, and toughness multipliers of 1. Build runs the base build first,
 * then adds Naga and Serpent, trims the enemy list, and lays out the level with SwampGenerator02
 * and SwampTileset. PlaceEnemies follows the base placement with extra ManaBurnPlants scattered on
 * random clear cells.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ThiefGatewayDungeon : DungeonBuilderBase
{
	public ThiefGatewayDungeon()
	{
		this.regionPool.Add(typeof(GlobalRegion01));
		this.regionPool.Add(typeof(SwampRegion01));
		this.regionPool.Add(typeof(SwampRegion02));
		this.bossTypeList.Add(typeof(SerpentBoss));
		this.enemyHealthToughness = 1f;
		this.enemyDamageToughness = 1f;
		this.introSongList.Clear();
		this.introSongList.Add("SwampIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("SwampLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		this.enemyTypeList.Add(typeof(Naga));
		this.enemyTypeList.Add(typeof(Serpent));
		this.TrimEnemiesSelectively();
		base.BuildLevel(_gridManager, new SwampGenerator02(20, 20, 20, 2, 5, false), new SwampTileset(), _isRoot);
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		base.PlaceEnemies(_placeWeight, _upperBound);
		// The count starts at 45 and is lowered so that 80 dirt cells stay beyond the plants. With
		// 100 dirt cells, 45 + 80 = 125 > 100, so num becomes 20. With fewer than 80 dirt cells,
		// num goes negative and the loop below places nothing.
		int num = 45;
		if (num + 80 > this.myGrid.CountDirt())
		{
			num = this.myGrid.CountDirt() - 80;
		}
		List<Type> list = new List<Type>();
		list.Add(typeof(ManaBurnPlant));
		while (num > 0)
		{
			num--;
			GridPos gridPos = this.myGrid.GetRandomClearGridPos();
			// The Occupied bit is ORed into the cell's existing flags before the spawn is queued.
			this.myGrid.SetGridFlags(gridPos, this.myGrid.GetGridFlags(gridPos) | GridFlags.Occupied);
			// The list has only ManaBurnPlant, so index is always 0. Each plant is spawned at
			// level 11.
			int index = UnityEngine.Random.Range(0, list.Count);
			EventManager.AddEvent(new EnemySpawnEvent(list[index], 11, this.myGrid, gridPos, null));
		}
	}
}
