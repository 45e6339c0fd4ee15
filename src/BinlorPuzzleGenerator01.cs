/*
 * Builds a fixed 7-by-3 puzzle layout. The constructor sets the size. Generate runs the base
 * generator, resets the grid, then writes flags for all 21 cells one by one and returns (1,1).
 * Rows 0 and 2 have a destructible pair at x 0–1 and are passable elsewhere. Row 1 has a
 * destructible run at x 3–5 and is passable elsewhere.
 */
using UnityEngine;

public class BinlorPuzzleGenerator01 : GeneratorBase
{
	public BinlorPuzzleGenerator01()
	{
		this.xBlocks = 7;
		this.yBlocks = 3;
	}
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos result = base.Generate(_gridLevel);
		// Only the base call's side effects count, because its returned position is replaced here.
		// (1,1) is passable, with passable cells left and right of it and destructible cells at
		// (1,0) above and (1,2) below.
		result = new GridPos(1, 1);
		this.gridLevel.ResetGrid();
		this.gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
		return result;
	}
}
