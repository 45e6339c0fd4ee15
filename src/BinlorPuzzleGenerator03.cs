/*
 * Builds a fixed 11-by-11 layout that is destructible everywhere except a passable 3-by-3 room in
 * the middle. It returns the room's centre (5,5) as its reported position. The constructor fixes
 * the size. Generate runs the base generator, discards its position, resets the grid and then
 * writes flags for all 121 cells row by row, y from 0 to 10 and x from 0 to 10 within each row. Of
 * those cells, 9 are passable and 112 destructible; no other flag is used, unlike the flyable cell
 * of the 9-by-9 layout.
 */
using UnityEngine;

public class BinlorPuzzleGenerator03 : GeneratorBase
{
	/// <summary>
	/// Sets an 11-by-11 size, matching the highest coordinate 10 used below on both axes. Changing
	/// these numbers without changing the calls would leave cells unset or write cells beyond the
	/// stated size.
	/// </summary>
	public BinlorPuzzleGenerator03()
	{
		this.xBlocks = 11;
		this.yBlocks = 11;
	}
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call comes first and only its side effects count, since the position it returns
		// is replaced on the next line.
		GridPos result = base.Generate(_gridLevel);
		// (5,5) is the centre of both the grid and the passable room. The room spans x and y 4 to
		// 6, so (5,5) has passable cells on all four sides and on all four diagonals.
		result = new GridPos(5, 5);
		// Runs before any flag is written; placing it after the calls below would let the reset
		// act on the finished layout.
		this.gridLevel.ResetGrid();
		// Rows 0 to 3 are entirely destructible, 44 cells forming the solid band above the room.
		this.gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Destructible);
		// Row 0 ends at x 10, the last column. Every row below likewise runs x 0 to 10 in order,
		// so the call order is a row-major scan of the grid.
		this.gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Destructible);
		// Row 4 is the first row of the room: x 0 to 3 destructible, x 4 to 6 passable, x 7 to 10
		// destructible, four destructible cells on each side.
		this.gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Destructible);
		// Row 5 repeats row 4 and passes through the returned centre (5,5). Going from the centre
		// in any straight line, four destructible cells lie between the room and the grid edge;
		// going right, for example, they are x 7 to 10.
		this.gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Destructible);
		// Row 6 closes the room with the same split, so the passable block is exactly x 4–6 by y
		// 4–6.
		this.gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
		this.gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Destructible);
		// Rows 7 to 10 are entirely destructible like rows 0 to 3, 44 more cells. The layout is
		// therefore symmetric about both the middle row and the middle column.
		this.gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Destructible);
		this.gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Destructible);
		// Returns (5,5), not the base generator's position, so callers get the room's centre.
		return result;
	}
}
