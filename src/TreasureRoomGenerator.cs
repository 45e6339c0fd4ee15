/*
 * Builds a fixed 5 by 5 room. Every cell is passable except the four corners, which are
 * destructible, and the centre cell (2, 2) is returned.
 */
using UnityEngine;

public class TreasureRoomGenerator : GeneratorBase
{
	public TreasureRoomGenerator()
	{
		// These sizes match the 0 to 4 coordinates that Generate writes on each axis.
		this.xBlocks = 5;
		this.yBlocks = 5;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base generator still runs first, but the position it returns is replaced by the
		// centre cell.
		GridPos myGridPos = base.Generate(_gridLevel);
		myGridPos = new GridPos(2, 2);
		// The grid is reset before all 25 cells are flagged, so the layout below is written onto a
		// freshly reset grid.
		this.gridLevel.ResetGrid();
		// Rows 0 and 4 have destructible corners at x = 0 and x = 4, with x = 1 to 3 passable.
		// Rows 1 to 3 are passable across all five cells.
		this.gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
		return myGridPos;
	}
}
