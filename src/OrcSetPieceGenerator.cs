/*
 * Builds one fixed 13 by 9 tile layout rather than a random one. Generate first calls the base
 * Generate and throws away its returned position. It then clears the grid and sets flags on every
 * cell, row by row. Most cells are Passable. A rectangle of Destructible cells runs from (2,2) to
 * (9,7) and encloses a passable interior of columns 3 to 8 and rows 3 to 6. The method returns the
 * fixed position (11, 4), which lies in the open columns to the right of that rectangle.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class OrcSetPieceGenerator : GeneratorBase
{
	/// <summary>
	/// These sizes have to match the hard-coded coordinates below, which run over x 0 to 12 and y 0
	/// to 8, so all 117 cells get a value.
	/// </summary>
	public OrcSetPieceGenerator()
	{
		xBlocks = 13;
		yBlocks = 9;
	}
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call still runs, and the cell writes below go through the inherited gridLevel
		// field, not through the parameter.
		GridPos result = base.Generate(_gridLevel);
		// The returned position is fixed at column 11, row 4, whatever the base call returned;
		// that cell is set Passable below.
		result = new GridPos(11, 4);
		// The grid is cleared first, so any cell this method does not set keeps its reset state
		// instead of a value from an earlier layout.
		gridLevel.ResetGrid();
		// Rows 0 and 1 are fully Passable and form an open band above the rectangle.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12, 1), GridFlags.Passable);
		// Row 2 is the top edge of the rectangle: columns 2 to 9 are Destructible and the two
		// columns on each side stay Passable.
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12, 2), GridFlags.Passable);
		// Rows 3 to 6 have Destructible cells only at columns 2 and 9, the left and right walls,
		// with Passable cells between and outside them.
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
		// This interior cell gets both flags combined with a bitwise OR; it is the only cell in
		// the layout that is Passable and Destructible at once.
		gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Passable | GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12, 6), GridFlags.Passable);
		// Row 7 is the bottom edge of the rectangle. It has one Passable gap at column 7, so the
		// interior connects to row 8 without destroying anything.
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12, 7), GridFlags.Passable);
		// Row 8 is fully Passable and forms the open band below the rectangle.
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(12, 8), GridFlags.Passable);
		// The caller receives (11, 4) as the position this layout produces.
		return result;
	}
}
