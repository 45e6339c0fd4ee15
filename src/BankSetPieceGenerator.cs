/*
 * Builds a fixed 6 by 6 set piece rather than a random layout, and tells the caller to start at
 * the top of column 2. After the base setup and a grid reset, every cell gets an explicit flag.
 * Passable cells form one corridor down column 2 into a fully open row 2. From there two branches
 * lead on: one down the left edge and one through column 4 into row 4. Every other cell is flagged
 * destructible.
 */
using UnityEngine;

public class BankSetPieceGenerator : GeneratorBase
{
	public BankSetPieceGenerator()
	{
		xBlocks = 6;
		yBlocks = 6;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call still runs for its setup of gridLevel, but the position it returns is
		// discarded on the next line.
		GridPos returnPos = base.Generate(_gridLevel);
		// The start cell (2,0) is the top of the only passable column in rows 0 and 1, so the
		// player always begins in the entry corridor.
		returnPos = new GridPos(2, 0);
		
		//Setup the grid
		gridLevel.ResetGrid();
		
		// Row 0: only x = 2 is open, and row 1 repeats that pattern so the corridor is two cells
		// long.
		gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
		
		
		gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Destructible);
		
		
		// Row 2 is fully passable and links the entry corridor to both lower branches.
		gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
		
		
		// Row 3 is open only at x = 0 and x = 4, which are the two ways down from row 2.
		gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Destructible);
		
		
		// Row 4 opens x = 2 to 4, so the x = 4 branch turns left into a short dead end, while x =
		// 0 continues alone.
		gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Destructible);
		
		
		// Row 5 is open only at x = 0, the end of the left-edge branch.
		gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Destructible);		
		
		// This is always (2,0), whatever base.Generate produced.
		return returnPos;
	}
}
