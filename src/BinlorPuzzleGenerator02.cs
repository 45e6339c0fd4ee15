/*
 * Builds a fixed 9-by-9 puzzle layout and returns (4,5) as the position it reports. The
 * constructor sets the size. Generate runs the base generator, discards its position, resets the
 * grid and writes flags for all 81 cells, row by row from y 0 to 8. The upper rows hold a
 * destructible ring in the middle columns, and row 3 is fully passable. Row 4 holds the single
 * flyable cell, and the bottom rows turn into a destructible mass. Every row is mirror-symmetric
 * about column 4.
 */
using UnityEngine;

public class BinlorPuzzleGenerator02 : GeneratorBase
{
	/// <summary>
	/// In the calls below, x and y each run 0 to 8 to match this size, which gives 81 cells;
	/// changing either value without changing the calls would leave cells unset.
	/// </summary>
	public BinlorPuzzleGenerator02()
	{
		this.xBlocks = 9;
		this.yBlocks = 9;
	}
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// Only the base call's side effects matter, since the position it returns is replaced on
		// the next line.
		GridPos result = base.Generate(_gridLevel);
		// (4,5) is passable. Destructible cells sit at (3,5) and (5,5) on either side, the flyable
		// (4,4) is above and the passable (4,6) is below.
		result = new GridPos(4, 5);
		// Runs before any flag is written; moving it after the calls would let the reset act on
		// the finished layout.
		this.gridLevel.ResetGrid();
		// Rows 0 to 2 put a 3-by-3 destructible ring in columns 3 to 5, with passable cells at x
		// 0–2 and 6–8 on both sides.
		this.gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
		// The ring's passable centre; all four direct neighbours, (4,0), (3,1), (5,1) and (4,2),
		// are destructible.
		this.gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Passable);
		// Row 3 is passable across all nine columns, joining the left and right sides below the
		// ring.
		this.gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		// The only Flyable cell in this layout, directly above the returned position (4,5).
		this.gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Flyable);
		this.gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
		// Row 5 alternates around the centre: destructible at x 0, 1, 3, 5, 7 and 8, passable at x
		// 2, 4 and 6.
		this.gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
		// Row 6 keeps two destructible cells at each edge and is passable from x 2 to 6, linking
		// the three gaps of row 5.
		this.gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
		// Rows 7 and 8 are destructible in all nine columns, 18 cells that close off the bottom.
		this.gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Destructible);
		return result;
	}
}
