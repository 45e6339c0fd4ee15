/*
 * Builds a hard, island-shaped mine level with a goblin-heavy roster and registers a handler that
 * drops wall-crunch items. It also places one wall-crunch item near the player when pickups are
 * finalised. Build lets the base run first and then replaces the enemy list before generating the
 * level. Placement levels are straight-line distances from the start, floored.
 */
using UnityEngine;

public class MineDungeon : DungeonBuilderBase
{
	public MineDungeon()
	{
		regionPool.Add(typeof(SwampRegion01));
		
		enemyLowerBound = 0.65f;
		enemyUpperBound = 0.4f;
		
		enemyHealthToughness = 1.3f;
		enemyDamageToughness = 1.3f;

		bossTypeList.Add(typeof(GoblinBoss));
		bossTypeList.Add(typeof(MineGoblinBoss));
		


		difficultyRating = Difficulty.Hard;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		// The list is cleared after base.Build, so this roster replaces whatever the base set.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(MinerGoblin));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(Minotaur));
		enemyTypeList.Add(typeof(RockTroll));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(Vampire));

		// Build as an island
		BuildLevel(_gridManager, new IslandGenerator(20, 20, 2f,3f,true,true,2,false), new DungeonTileset(), _isRoot);

		EventManager.AddHandler(new MineDungeonHandler());
	} // end Build

	private float GetDistance(GridPos _pos1, GridPos _pos2)
	{
		return Vector2.Distance(new Vector2(_pos1.x, _pos1.y), new Vector2(_pos2.x, _pos2.y));
	}

	public override int FindGridBlockDistances(GridPos _startPos)
	{
		int max = 0;
		myGrid.terrain[_startPos.x, _startPos.y].PlacementLevel = 0;
		for (int x = 0; x < myGrid.xBlocks; x++)
		{
			for (int y = 0; y < myGrid.yBlocks; y++)
			{
				// This is Euclidean distance floored to an int. A cell 3 across and 4 up from the
				// start gets 5, and a diagonal neighbour gets 1 from 1.414.
				myGrid.terrain[x, y].PlacementLevel = Mathf.FloorToInt(GetDistance( new GridPos(x,y),new GridPos(_startPos.x,_startPos.y)));
				if (myGrid.terrain[x, y].PlacementLevel > max)
				{
					max = myGrid.terrain[x, y].PlacementLevel;
				}
			}
		}
		return max;
	}

	
	protected override void FinalisePickups()
	{

		// The item position is searched relative to the player's start.
		GridPos pos = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y));

		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(WallCrunchItem)) }, pos);


		// The wall-crunch pickup is queued before the base finalises the rest.
		base.FinalisePickups();

	}
}
