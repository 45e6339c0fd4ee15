/*
 * Configures a hard desert dungeon built with a labyrinth generator and the Egypt tileset, using
 * fixed enemy types plus random extras. The shifting walls are handed to a newly registered
 * ShiftingDungeonHandler through a ShiftingDungeonEvent that is queued after the level exists. The
 * constructor sets a dummy boss; Build replaces it with the real changeling boss plus one random
 * boss from InfoCarrier's pool. Placement levels are straight-line distances from the start cell.
 */
using System;
using UnityEngine;

public class ShiftingDungeon : DungeonBuilderBase
{
	public ShiftingDungeon()
	{
		this.regionPool.Add(typeof(GlobalRegion01));
		this.regionPool.Add(typeof(DesertRegion01));
		this.regionPool.Add(typeof(DesertRegion02));
		this.enemyLowerBound = 0.05f;
		this.enemyUpperBound = 1f;
		this.enemyHealthToughness = 1.3f;
		this.enemyDamageToughness = 1.3f;
		this.bossTypeList.Add(typeof(ChangelingBossDummy));
		this.addRandom = true;
		this.difficultyRating = Difficulty.Hard;
		this.introSongList.Clear();
		this.introSongList.Add("DesertIntro2");
		this.normalSongList.Clear();
		this.normalSongList.Add("DesertLoop2");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		// The boss and enemy lists are cleared and refilled on every Build, so repeated builds
		// don't pile up types.
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(ChangelingBoss));
		this.enemyTypeList.Clear();
		this.enemyTypeList.Add(typeof(Changeling01));
		this.enemyTypeList.Add(typeof(Djinn));
		this.enemyTypeList.Add(typeof(DragonSpawn));
		this.enemyTypeList.Add(typeof(Goat));
		this.enemyTypeList.Add(typeof(Minotaur));
		this.enemyTypeList.Add(typeof(Wraith));
		// Trimming runs before the random extras are added, so the one or two types drawn from
		// InfoCarrier are not subject to this trim.
		base.TrimEnemiesSelectively();
		int index = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		this.enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[index]);
		// The integer Random.Range excludes its upper bound. The second draw is added only when
		// its index differs from the first, so one or two extra enemy types join the list.
		int num = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		bool flag = num != index;
		if (flag)
		{
			this.enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[num]);
		}
		int index2 = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
		this.bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[index2]);
		EventManager.AddHandler(new ShiftingDungeonHandler());
		LabyrinthGenerator generator = new LabyrinthGenerator(false);
		base.BuildLevel(_gridManager, generator, new EgyptTileset(), _isRoot);
		// This event is queued after BuildLevel, so the handler receives the finished grid in
		// myGrid.
		EventManager.AddEvent(new ShiftingDungeonEvent(this.myGrid));
	}

	private float GetDistance(GridPos _pos1, GridPos _pos2)
	{
		return Vector2.Distance(new Vector2(_pos1.x, _pos1.y), new Vector2(_pos2.x, _pos2.y));
	}

	/// <summary>
	/// Every cell gets the floor of its Euclidean distance to the start, and the largest value is
	/// returned. For example, with the start at (0,0), cell (3,4) gets 5 and cell (1,1) gets
	/// floor(1.414) = 1.
	/// </summary>
	public override int FindGridBlockDistances(GridPos _startPos)
	{
		int result = 0;
		this.myGrid.terrain[_startPos.x, _startPos.y].PlacementLevel = 0;
		for (int i = 0; i < this.myGrid.xBlocks; i++)
		{
			for (int j = 0; j < this.myGrid.yBlocks; j++)
			{
				this.myGrid.terrain[i, j].PlacementLevel = Mathf.FloorToInt(this.GetDistance(new GridPos(i, j), new GridPos(_startPos.x, _startPos.y)));
				bool flag = this.myGrid.terrain[i, j].PlacementLevel > result;
				if (flag)
				{
					result = this.myGrid.terrain[i, j].PlacementLevel;
				}
			}
		}
		return result;
	}
}
