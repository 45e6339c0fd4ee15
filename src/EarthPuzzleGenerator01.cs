/*
 * Lays out a fixed 5-by-8 grid for the first Earth puzzle and returns start (2,3). Generate calls
 * the base first, discards its start position, resets the grid, then flags each cell of rows 0 to
 * 5 one by one. A final loop sets every cell from row 5 to the last row passable. The boss, golems
 * and blockers placed by EarthPuzzleDungeon01 land in the openings of rows 0 and 1.
 */
using UnityEngine;

public class EarthPuzzleGenerator01 : GeneratorBase
{
	public EarthPuzzleGenerator01()
	{
		xBlocks = 5;
		yBlocks = 8;
	}
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// Only the base call is kept; its returned position is overwritten on the next line, and
		// the code below works on gridLevel, not on the parameter.
		GridPos startPos = base.Generate(_gridLevel);
		startPos = new GridPos(2,3);
		gridLevel.ResetGrid();
		//Row 0
		gridLevel.SetGridFlags(new GridPos(0,0),GridFlags.Destructible);
		// Row 0 is destructible except (2,0), the single opening where the dungeon places the
		// boss.
		gridLevel.SetGridFlags(new GridPos(1,0),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,0),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,0),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,0),GridFlags.Destructible);
		
		//Row 1
		gridLevel.SetGridFlags(new GridPos(0,1),GridFlags.Destructible);
		// Row 1 keeps destructible edges; its three open cells take the two golems and the blocker
		// at (2,1).
		gridLevel.SetGridFlags(new GridPos(1,1),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,1),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,1),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,1),GridFlags.Destructible); 

		//Row 2
		gridLevel.SetGridFlags(new GridPos(0,2),GridFlags.Passable);
		// Rows 2 to 4 are fully passable; the start (2,3) lies in this band.
		gridLevel.SetGridFlags(new GridPos(1,2),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,2),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,2),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,2),GridFlags.Passable);
		
		//Row 3
		gridLevel.SetGridFlags(new GridPos(0,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,3),GridFlags.Passable);

		//Row 4
		gridLevel.SetGridFlags(new GridPos(0,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,4),GridFlags.Passable);

		//Row 5
		gridLevel.SetGridFlags(new GridPos(0,5),GridFlags.Passable);
		// Row 5 has passable edge cells at x = 0 and x = 4 with destructible cells between.
		gridLevel.SetGridFlags(new GridPos(1,5),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,5),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,5),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,5),GridFlags.Passable);

		//Rows 5 to 7
		for (int x = 0; x < xBlocks; x++)
		{
			// Covers y from 5 up to yBlocks - 1, that is rows 5 to 7, across all five columns.
			for (int y = 5; y < yBlocks; y++)
			{
				gridLevel.SetGridFlags(new GridPos(x,y),GridFlags.Passable);
			}
		}
		return startPos;
	}
}
