/// <summary>
/// Builds a fixed 13 by 9 set-piece layout by giving one flag to every cell, row by row, and
/// returns the position the caller gets back from Generate. The constructor sets the block counts.
/// Generate writes all 117 cells as GridPos(x, y), with x from 0 to 12 and y from 0 to 8, to match
/// those counts. The bottom two rows are solid Destructible, a Passable core sits in the middle
/// rows, and Flyable cells fill most of the upper area.
/// </summary>
public class CrusaderSetPieceGenerator : GeneratorBase
{
	public CrusaderSetPieceGenerator()
	{
		// The table in Generate assumes exactly 13 columns and 9 rows, so these counts and the
		// table must change together.
		xBlocks = 13;
		yBlocks = 9;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call still runs, but the next line overwrites its returned position, so only
		// its other effects are kept.
		GridPos retVal = base.Generate(_gridLevel);

		// Cell (6,6) is the only Passable cell in row 6. It sits between Destructible pairs at x
		// 4-5 and 7-8 and opens upward onto the Passable block at x 4..8 in rows 4 and 5.
		retVal = new GridPos(6, 6);

		// The grid is reset before any cell is written, so the layout below goes onto a reset grid
		// rather than on top of an earlier level.
		gridLevel.ResetGrid();

		// Row 0 is Destructible at both ends and Flyable from x 1 to 11.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 0), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 0), GridFlags.Destructible);
		// Row 1 keeps the Destructible ends and alternates Flyable at odd x with Passable at even
		// x from 2 to 10.
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 1), GridFlags.Destructible);
		// Row 2 is Flyable across all 13 cells, so the Passable cells of row 1 have no Passable
		// neighbour on any side.
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 2), GridFlags.Flyable);
		// Row 3 is Passable from x 3 to 9, plus separate Passable cells at x 1 and x 11, with
		// Flyable at x 0, 2, 10 and 12.
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12, 3), GridFlags.Flyable);
		// Row 4 is Passable from x 4 to 8 and Flyable on both sides.
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 4), GridFlags.Flyable);
		// Row 5 repeats the Passable run at x 4..8 and adds single Passable cells at x 2 and x 10,
		// with Destructible ends.
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 5), GridFlags.Destructible);
		// Row 6 narrows the core down to the start cell at x 6, walled in by Destructible pairs at
		// x 4-5 and 7-8.
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(12, 6), GridFlags.Destructible);
		// Rows 7 and 8 are Destructible across the full width and close off the bottom of the
		// layout.
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(12, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(12, 8), GridFlags.Destructible);

		// Returns (6,6) whatever the base generator chose.
		return retVal;
	}
}
