/*
 * Builds a cave island challenge level around a fixed boss, with mine handling and three
 * wall-crunch items. The constructor sets bounds, toughness, boss and songs and turns trophy drops
 * off. Build chooses six enemy types and the island generator, then adds a MineDungeonHandler.
 * SetGlyphs replaces the pool. FindGridBlockDistances replaces the base placement levels with
 * straight-line distances. PlaceAltars removes six gods before choosing altars, and
 * FinalisePickups queues the wall-crunch items before the base method runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SilverRogueDungeon : DungeonBuilderBase
{
	public SilverRogueDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		enemyHealthToughness = 1.3f;
		enemyDamageToughness = 1.3f;
		
		// The boss list is not cleared, so this adds to whatever the base constructor put there.
		bossTypeList.Add(typeof(SilverRogueBoss));
		
		// Trophy drops are turned off for this level.
		trophyDrops = false;
		
		introSongList.Clear();
		introSongList.Add("SwampAltIntro");
		
		normalSongList.Clear();
		normalSongList.Add("SwampAltLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot) 
	{
		base.Build(_gridManager, _isRoot);

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(MinerGoblin));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(Minotaur));
		enemyTypeList.Add(typeof(Bandit));
		enemyTypeList.Add(typeof(Zombie));
		
		// Built after the enemy list is set. The MineDungeonHandler is added only once the level
		// exists.
		BuildLevel(_gridManager, new IslandGenerator(20, 20, 2f, 3f, true, true, 2, false), new CaveTileset(), _isRoot);

		EventManager.AddHandler(new MineDungeonHandler());
	}

	public override void SetGlyphs()
	{
        base.SetGlyphs();

		// Replaces the base pool with five glyphs; building glyphs are appended after it.
		glyphPool = new List<Type>()
        {
			typeof(MightGlyph),
			typeof(PetrifyGlyph),
			typeof(SummonGlyph),
			typeof(RevealGlyph),
			typeof(SwapGlyph),
        };
		
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(building.GlyphTypes);
        }
	}
	
	/// <summary>
	/// Euclidean distance between two grid positions as floats; (0, 0) to (3, 4) gives 5.
	/// </summary>
	private float GetDistance(GridPos _pos1, GridPos _pos2)
	{
		return Vector2.Distance(new Vector2(_pos1.x, _pos1.y), new Vector2(_pos2.x, _pos2.y));
	}
	
	/// <summary>
	/// Sets every block's PlacementLevel to its floored straight-line distance from the start,
	/// ignoring walls, and returns the largest. From a start at (0, 0), block (3, 4) gets 5 and
	/// block (1, 1) gets 1, since 1.414 floors to 1.
	/// </summary>
	public override int FindGridBlockDistances(GridPos _startPos)
	{
		int longestDistance = 0;
		// The loop also sets the start block to distance 0, because it covers every block.
		myGrid.terrain[_startPos.x, _startPos.y].PlacementLevel = 0;

		for (int ix = 0; ix < myGrid.xBlocks; ix++)
		{
			for (int iy = 0; iy < myGrid.yBlocks; iy++)
			{
				myGrid.terrain[ix, iy].PlacementLevel = Mathf.FloorToInt(GetDistance(new GridPos(ix, iy), new GridPos(_startPos.x, _startPos.y)));
				
				if (myGrid.terrain[ix, iy].PlacementLevel > longestDistance)
				{
					longestDistance = myGrid.terrain[ix, iy].PlacementLevel;
				}
			}
		}

		return longestDistance;
	}

    protected override void PlaceAltars()
    {
		godTypeList.Remove(typeof(GodJehoraJeheyu));
		godTypeList.Remove(typeof(GodDracul));
		godTypeList.Remove(typeof(GodGlowingGuardian));
		godTypeList.Remove(typeof(GodMysteraAnnur));
		godTypeList.Remove(typeof(GodEarthmother));
		godTypeList.Remove(typeof(GodTaurog));

		// Two altars by default, plus one per Church_Conjunction preparation, never more than the
		// gods left after the removals.
		if (godTypeList.Count >= 1)
		{
			int godCount = 2;
			foreach (BuildingSlot building in InfoCarrier.GetInfoCarrier().Preparations)
			{
				if (building.GetType() == typeof(Church_Conjunction))
				{
					godCount++;
				}
			}
			// With three gods left and no Church_Conjunction, Min(2, 3) gives two altars.
			AddMultipleItemEvents(Mathf.Min(godCount, godTypeList.Count), typeof(AltarSpawnEvent), new Chooser(godTypeList.ToArray(), false));
		}
	}

	protected override void FinalisePickups()
	{
		// Each of the three calls draws its own random suitable cell relative to the player's
		// start position. All three are queued before base.FinalisePickups is called.
		GridPos rPos = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y));
		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(WallCrunchItem)) }, rPos);

		rPos = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y));
		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(WallCrunchItem)) }, rPos);

		rPos = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y));
		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(WallCrunchItem)) }, rPos);

		base.FinalisePickups();
	}
}
