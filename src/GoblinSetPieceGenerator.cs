/// <summary>
/// Builds one fixed 9x9 layout instead of a random one. Generate calls the base generator, clears
/// the grid and then gives each of the 81 cells its flags, row by row from y = 0 to y = 8. It
/// writes through the inherited gridLevel field, not the _gridLevel argument, and it always returns
/// (7, 8), a passable cell in the last row. From there a walkable route runs west along row 7,
/// north up column 3 and into the open area in rows 1 to 3.
/// </summary>
public class GoblinSetPieceGenerator : GeneratorBase
{
	/// <summary>
	/// Nine blocks each way matches the 81 cells that Generate sets explicitly; changing these
	/// without changing the table leaves cells unset or set outside the intended area.
	/// </summary>
	public GoblinSetPieceGenerator()
	{
		xBlocks = 9;
		yBlocks = 9;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call runs first; only its side effects matter, because the position it returns
		// is replaced on the next line.
		GridPos gridPos = base.Generate(_gridLevel);

		// (7, 8) is set Passable below, so the returned start cell is always walkable.
		gridPos = new GridPos(7, 8);
			
		// Reset comes before any flag is set so nothing from an earlier layout survives into cells
		// this table then overwrites.
		gridLevel.ResetGrid();
		
		// Row 0 is entirely Destructible, closing off that edge of the set piece.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);
		// Rows 1 to 3 hold the open area: x = 2..4 in row 1, x = 1..5 in row 2 and x = 2..4 in row
		// 3 are Passable, surrounded by Destructible cells.
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);
		// Row 4 separates the open area from the lower corridor; x = 0..2 and x = 4 are Flyable
		// only, so walkers cannot cross there.
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable);
		// (3, 4) is both Destructible and Passable and is the only walkable link between the open
		// area and column 3 below it.
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible | GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
		// Row 5 continues the walkable column at x = 3, with a Flyable run from x = 4 to x = 8
		// beside it.
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Flyable);
		// Row 6 is solid except x = 3, which keeps the column open down to row 7.
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
		// Row 7 is a Passable corridor from x = 3 to x = 8, meeting column 3 at its west end.
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Passable);
		// Row 8 is Passable only for x = 6..8, the pocket that holds the returned cell (7, 8),
		// reached through (7, 7).
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
		
		// For example, a path from (7, 8) goes to (7, 7), west to (3, 7), up through (3, 6), (3,
		// 5) and (3, 4), and into (3, 3).
		return gridPos;
	}
}
