/// <summary>
/// Builds a fixed 7 by 11 set piece. Every cell is given exactly one flag: 77 SetGridFlags calls,
/// one per coordinate. The outer columns and the top and bottom rows are Destructible. A one-wide
/// Passable column at x = 3 runs from y = 1 up into a 3 by 3 Passable room at x 2 to 4, y 6 to 8.
/// Flyable cells line the column and surround the room. Generate returns (3, 1), the first cell of
/// that column.
/// </summary>
public class SingleAltarSetPieceGenerator : GeneratorBase
{
	/// <summary>
	/// These sizes match the coordinates used in Generate, which range over x 0 to 6 and y 0 to 10.
	/// </summary>
	public SingleAltarSetPieceGenerator()
	{
		xBlocks = 7;
		yBlocks = 11;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos result = base.Generate(_gridLevel);
		// The returned position is always (3, 1), the first Passable cell of the corridor,
		// whatever base.Generate returned.
		result = new GridPos(3, 1);
		// The grid is reset before any flags are set, and then every cell of the 7 by 11 area is
		// assigned below, so no cell is left unset.
		gridLevel.ResetGrid();
		// Row 0 is Destructible across all seven cells and closes one end of the piece.
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);

		// Rows 1 to 4 share one pattern: Destructible at x 0, 1, 5 and 6, Flyable at x 2 and 4,
		// and Passable only at x 3, the corridor.
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);

		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);

		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);

		// Row 5 widens the Flyable cells to x 1, 2, 4 and 5, while x 3 stays Passable and joins
		// the corridor to the room.
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);
		
		// Rows 6 to 8 form the 3 by 3 Passable room at x 2 to 4, with a Flyable cell on each side
		// at x 1 and 5.
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);

		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);

		// Row 9 is Flyable from x 1 to 5 and caps the room, so the corridor is the only Passable
		// way in.
		gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Destructible);

		// Row 10 is Destructible across all seven cells and closes the other end of the piece.
		gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Destructible);

		return result;
	}
}
