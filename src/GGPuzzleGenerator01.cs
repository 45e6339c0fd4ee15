/*
 * Lays out the fixed 7 by 7 map for the first Glowing Guardian puzzle. Generate lets the base
 * class run, then discards its start position and resets the grid before setting the flags of all
 * 49 cells one by one. The result is a funnel of passable floor: one cell in row 1, columns 2 to 4
 * in rows 2 and 3, and columns 1 to 5 in rows 4 to 6, walled by destructible cells. The player
 * starts at (3, 2), in the narrow part of the funnel. GGPuzzleDungeon01 places its altar, enemies
 * and boss on these passable cells.
 */
using UnityEngine;

public class GGPuzzleGenerator01 : GeneratorBase
{
	public GGPuzzleGenerator01 () : base()
	{
		xBlocks = 7;
		yBlocks = 7;
	}
	
	public override GridPos Generate (GridLevel _gridLevel)
	{
		// Only the base call's side effects matter; every step after it uses the gridLevel field,
		// not the _gridLevel parameter.
		GridPos startpos = base.Generate (_gridLevel);
		
		// Overrides whatever start position the base chose with a fixed one inside the passable
		// area.
		startpos = new GridPos(3, 2);
		
		// Cleared before the explicit flags are written, so nothing left from base.Generate
		// survives.
		gridLevel.ResetGrid();
		
		// Row 0 is fully destructible, with no floor at the top edge.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);
		// The only gap in row 1, holding the boss in GGPuzzleDungeon01 and joining it to the start
		// cell (3, 2).
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
		
		// Rows 2 and 3 open columns 2 to 4, a 3 by 2 area holding the start (3, 2) and the altar
		// cell (3, 3).
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
		
		// Rows 4 to 6 open the full interior, columns 1 to 5; row 6 takes the five zombies and (1,
		// 4) and (5, 4) take the other two enemies.
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);

		// Returns the fixed (3, 2), never the value from base.Generate.
		return startpos;
	}
}
