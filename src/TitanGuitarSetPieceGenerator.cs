/*
 * Generates a fixed, hand-drawn 12 by 12 level. Generate calls the base generator, resets the
 * grid, sets the flags of all 144 cells one call per cell in row order, and returns (10, 10) as
 * the start. The layout has Destructible cells around a cross of Passable | Flyable cells along
 * column 4 and row 4. The four diagonal neighbours of (4, 4) are left Flyable only, and a wide
 * Passable area fills the high x and y corner where the start lies.
 */
using UnityEngine;

public class TitanGuitarSetPieceGenerator : GeneratorBase {
	
	public TitanGuitarSetPieceGenerator()
	{
		// These sizes match the coordinates written in Generate, which run from 0 to 11 on both
		// axes, so the writes fill exactly this grid.
		xBlocks = 12;
		yBlocks = 12;
	}

	/// <summary>
	/// The position returned by base.Generate is discarded in favour of (10, 10), so every call
	/// returns the same start whatever the base picked. All writes go through the gridLevel field,
	/// not the _gridLevel argument.
	/// </summary>
	public override GridPos Generate( GridLevel _gridLevel )
	{
		GridPos startPos = base.Generate( _gridLevel );
		
		startPos = new GridPos( 10, 10 );
		
		//make sure the level is blank
		gridLevel.ResetGrid();

		// Each row sets twelve x values, and each call gives the whole flag value for one cell. In
		// the notes below, D is Destructible, P is Passable, B is Passable | Flyable and F is
		// Flyable alone. Row 0 reads D D D P B P D D D D D D: an opening at x 3 to 5 on the grid
		// edge, with B in its middle.
		gridLevel.SetGridFlags(new GridPos( 0 , 0 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 1 , 0 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 2 , 0 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 3 , 0 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 4 , 0 ),  GridFlags.Passable | GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 5 , 0 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 6 , 0 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 7 , 0 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 8 , 0 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 9 , 0 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 10 , 0 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 11 , 0 ),  GridFlags.Destructible );
		// Row 1 repeats row 0 exactly: D D D P B P D D D D D D.
		gridLevel.SetGridFlags(new GridPos( 0 , 1 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 1 , 1 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 2 , 1 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 3 , 1 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 4 , 1 ),  GridFlags.Passable | GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 5 , 1 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 6 , 1 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 7 , 1 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 8 , 1 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 9 , 1 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 10 , 1 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 11 , 1 ),  GridFlags.Destructible );
		// Row 2 widens the opening by one cell on each side, to x 2 to 6: D D P P B P P D D D D D.
		gridLevel.SetGridFlags(new GridPos( 0 , 2 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 1 , 2 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 2 , 2 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 3 , 2 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 4 , 2 ),  GridFlags.Passable | GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 5 , 2 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 6 , 2 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 7 , 2 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 8 , 2 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 9 , 2 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 10 , 2 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 11 , 2 ),  GridFlags.Destructible );
		// Row 3 reads P P P F P F P P P P D D. Cells (3,3) and (5,3) have no Passable flag, and
		// the column-4 cell (4,3) is plain P rather than B.
		gridLevel.SetGridFlags(new GridPos( 0 , 3 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 1 , 3 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 2 , 3 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 3 , 3 ),  GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 4 , 3 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 5 , 3 ),  GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 6 , 3 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 7 , 3 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 8 , 3 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 9 , 3 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 10 , 3 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 11 , 3 ),  GridFlags.Destructible );
		// Row 4 is the horizontal arm, B B B P P P B B B P P D. Its B cells at x 0-2 and 6-8 line
		// up with the B cells of column 4 around the centre (4,4), which is plain P and is where
		// TitanGuitarSetPiece spawns the item.
		gridLevel.SetGridFlags(new GridPos( 0 , 4 ),  GridFlags.Passable | GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 1 , 4 ),  GridFlags.Passable | GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 2 , 4 ),  GridFlags.Passable | GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 3 , 4 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 4 , 4 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 5 , 4 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 6 , 4 ),  GridFlags.Passable | GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 7 , 4 ),  GridFlags.Passable | GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 8 , 4 ),  GridFlags.Passable | GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 9 , 4 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 10 , 4 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 11 , 4 ),  GridFlags.Destructible );
		// Row 5 is row 3 except that x 10 is P: P P P F P F P P P P P D. With row 3, this leaves
		// (4,4) with P on its four sides and F on its four diagonals.
		gridLevel.SetGridFlags(new GridPos( 0 , 5 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 1 , 5 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 2 , 5 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 3 , 5 ),  GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 4 , 5 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 5 , 5 ),  GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 6 , 5 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 7 , 5 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 8 , 5 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 9 , 5 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 10 , 5 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 11 , 5 ),  GridFlags.Destructible );
		// Row 6 reads D D P P B P P D D P P D: the column-4 strip resumes, and a second passage
		// opens at x 9 and 10.
		gridLevel.SetGridFlags(new GridPos( 0 , 6 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 1 , 6 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 2 , 6 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 3 , 6 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 4 , 6 ),  GridFlags.Passable | GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 5 , 6 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 6 , 6 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 7 , 6 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 8 , 6 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 9 , 6 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 10 , 6 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 11 , 6 ),  GridFlags.Destructible );
		// Row 7 reads D D D P B P D D D P P D, the row 6 shape narrowed back to x 3-5 like rows 0
		// and 1.
		gridLevel.SetGridFlags(new GridPos( 0 , 7 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 1 , 7 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 2 , 7 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 3 , 7 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 4 , 7 ),  GridFlags.Passable | GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 5 , 7 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 6 , 7 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 7 , 7 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 8 , 7 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 9 , 7 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 10 , 7 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 11 , 7 ),  GridFlags.Destructible );
		// Row 8 reads D D D P B P D D D P P P. It holds the last B cell of column 4, and x 11
		// opens onto the grid edge.
		gridLevel.SetGridFlags(new GridPos( 0 , 8 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 1 , 8 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 2 , 8 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 3 , 8 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 4 , 8 ),  GridFlags.Passable | GridFlags.Flyable );
		gridLevel.SetGridFlags(new GridPos( 5 , 8 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 6 , 8 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 7 , 8 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 8 , 8 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 9 , 8 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 10 , 8 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 11 , 8 ),  GridFlags.Passable );
		// Row 9 reads D D D P P P P P P P P P. It joins the column-4 corridor to the x 9-11
		// passage, and its cell (9, 9) is where TitanGuitarSetPiece places the signpost.
		gridLevel.SetGridFlags(new GridPos( 0 , 9 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 1 , 9 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 2 , 9 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 3 , 9 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 4 , 9 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 5 , 9 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 6 , 9 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 7 , 9 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 8 , 9 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 9 , 9 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 10 , 9 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 11 , 9 ),  GridFlags.Passable );
		// Row 10 reads D D D D P P P P P P P P, and the start cell (10, 10) lies in this run.
		gridLevel.SetGridFlags(new GridPos( 0 , 10 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 1 , 10 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 2 , 10 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 3 , 10 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 4 , 10 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 5 , 10 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 6 , 10 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 7 , 10 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 8 , 10 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 9 , 10 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 10 , 10 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 11 , 10 ),  GridFlags.Passable );
		// Row 11, the last row, reads D D D D D D D D P P P P and is open only at x 8 to 11.
		gridLevel.SetGridFlags(new GridPos( 0 , 11 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 1 , 11 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 2 , 11 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 3 , 11 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 4 , 11 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 5 , 11 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 6 , 11 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 7 , 11 ),  GridFlags.Destructible );
		gridLevel.SetGridFlags(new GridPos( 8 , 11 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 9 , 11 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 10 , 11 ),  GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos( 11 , 11 ),  GridFlags.Passable );

		// The returned (10, 10) was set to Passable in row 10 above, so the start is on a Passable
		// cell.
		return startPos;
	}
}
