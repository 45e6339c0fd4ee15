/*
 * Lays out a fixed 20 by 20 tutorial cave. Generate discards the base start tile, resets the grid,
 * carves the corridor cells used by TutorialDungeon01's signposts and spawns, and starts the
 * player at (4,10). Cells whose whole 3 by 3 neighbourhood is still Destructible are then
 * collected, and each is rerolled to Flyable, Destructible or Passable. Finally the bandit area is
 * adjusted and the start tile is returned.
 */
using System.Collections.Generic;

public class TutorialDungeon01Generator : GeneratorBase
{
	public TutorialDungeon01Generator()
	{
		xBlocks = 20;
		yBlocks = 20;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos startPos = base.Generate(_gridLevel);
		// The base result is replaced: (4,10) is the first Passable hall cell, with three
		// Destructible cells to its left.
		startPos = new GridPos(4, 10);
		gridLevel.ResetGrid();//put in default loops and stuff
		
		//hall
		gridLevel.SetGridFlags(new GridPos(1,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10,10), GridFlags.Passable);
		// The hall runs on along y 10 through x 11, where a nook steps up to y 9.
		gridLevel.SetGridFlags(new GridPos(11,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12,10), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,10), GridFlags.Passable);
		//goop
		gridLevel.SetGridFlags(new GridPos(13,9), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9,4), GridFlags.Passable);
		//final
		gridLevel.SetGridFlags(new GridPos(13,11), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,12), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,13), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,14), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,15), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(13,16), GridFlags.Passable);
		//more
		gridLevel.SetGridFlags(new GridPos(14,16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(15,16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(16,16), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(17,16), GridFlags.Passable);
		
		List<GridPos> finalBlocks = new List<GridPos>();
		// Only interior cells are scanned, so the 3 by 3 window stays inside the grid. Collecting
		// first and changing afterwards means every check sees the carved layout, not earlier
		// rerolls.
		for(int x = 1; x < gridLevel.xBlocks-1; x++)
		{
			for(int y = 1; y < gridLevel.yBlocks-1; y++)
			{
				bool placeBlock = true;
				
				//now, to ensure we place it so that it meets everything else, check to see if all blocks around are destructible
				for(int i = x-1; i < x+2; i++)
				{
					for(int j = y-1; j < y+2; j++)
					{
						if((gridLevel.GetGridFlags(new GridPos(i, j)) & GridFlags.Destructible) == 0)
						{
							placeBlock = false;
						}
					}
				}
				if(placeBlock)
				{
					finalBlocks.Add(new GridPos(x, y));
				}
			}
		}
		foreach(GridPos pos in finalBlocks)
		{
			// Range(0,10) gives 0 to 9. Rolls of 2 to 9 (80%) make the cell Flyable; otherwise a
			// second roll of 6 to 9 keeps it Destructible (8% overall), and the remaining 12%
			// become Passable.
			if(UnityEngine.Random.Range(0, 10) > 1)
			{
				gridLevel.SetGridFlags(pos, GridFlags.Flyable);
			}
			else if(UnityEngine.Random.Range(0, 10) > 5)
			{
				gridLevel.SetGridFlags(pos, GridFlags.Destructible);
			}
			else
			{
				gridLevel.SetGridFlags(pos, GridFlags.Passable);
			}
		}
		
		//make it easier...
		for(int i = 8; i < 15; i++)
		{
			for(int j = 3; j < 6; j++)
			{
				if((((int)gridLevel.GetGridFlags(new GridPos(i,j))) & 1) > 0)
				{
					gridLevel.SetGridFlags(new GridPos(i,j), GridFlags.Flyable);
				}
			}
		}
		
		return startPos;
	}
}
