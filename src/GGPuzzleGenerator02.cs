/*
 * Lays out the fixed 5 by 9 map for the second Glowing Guardian puzzle. Like GGPuzzleGenerator01,
 * it calls the base, resets the grid, sets every one of the 45 cells and returns a fixed start.
 * The lower rows form a cross of floor centred on row 6, which is open end to end. The top rows
 * hold a block of destructible cells, many also marked Hidden, around a lone passable cell at (2,
 * 2). Row 4 separates the two parts with destructible cells only.
 */
using UnityEngine;

public class GGPuzzleGenerator02 : GeneratorBase
{
	public GGPuzzleGenerator02() : base()
	{
		xBlocks = 5;
		yBlocks = 9;
	}
	
	public override GridPos Generate (GridLevel _gridLevel)
	{
		// The result is discarded below; later steps write through the gridLevel field.
		GridPos startpos = base.Generate (_gridLevel);
		
		// Start at the right end of row 6, the only fully passable row.
		startpos = new GridPos(4, 6);
		
		// Clears the grid so that only the flags written below apply.
		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		// Hidden is combined with Destructible by bitwise OR, so one cell holds both flags.
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible | GridFlags.Hidden);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		// Row 1's hidden cells at columns 1 to 3 cap the hidden block above the lone floor cell at
		// (2, 2).
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible | GridFlags.Hidden);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible | GridFlags.Hidden);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible | GridFlags.Hidden);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);

		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible | GridFlags.Hidden);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible | GridFlags.Hidden);
		// The only passable cell above row 5, where GGPuzzleDungeon02 places the altar; every cell
		// around it is destructible and all four neighbours are hidden.
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible | GridFlags.Hidden);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible | GridFlags.Hidden);
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible | GridFlags.Hidden);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible | GridFlags.Hidden);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible | GridFlags.Hidden);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);

		// Row 4 has no floor: (2, 4), also hidden, is the one flagged cell between the altar area
		// and the open rows below.
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible | GridFlags.Hidden);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Destructible);
		
		// Row 6 is open from column 0 to 4, joining the start at (4, 6) to the enemy spawn at (0,
		// 6).
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
		
		// Only (2, 8) is passable in the last row, the boss spawn cell in GGPuzzleDungeon02.
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
		
		return startpos;
	}
}
