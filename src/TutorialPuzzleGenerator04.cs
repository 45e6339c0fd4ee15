/// <summary>
/// Builds a fixed 8 by 8 layout. Generate runs the base setup, resets the grid, then makes exactly
/// one SetGridFlags call for each of the 64 cells and returns a hard-coded cell. Rows 3 to 5 are
/// Passable across the whole width, and column 6 is Passable in every row. The top three rows mix
/// Destructible cells with Flyable columns 5 and 7.
/// </summary>
public class TutorialPuzzleGenerator04 : GeneratorBase
{
	/// <summary>
	/// Both set to 8, matching the 0 to 7 range of every x and y used in Generate.
	/// </summary>
	public TutorialPuzzleGenerator04 () 
	{
		xBlocks = 8;
		yBlocks = 8;
	}
	
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call comes first. Its returned position is then discarded, and all later writes
		// go through the inherited gridLevel field, not the _gridLevel parameter.
		GridPos returnPos = base.Generate(_gridLevel);

		// Fixed start cell at the top of column 6, which is Passable in all eight rows and so
		// joins the open rows 3 to 5.
		returnPos = new GridPos(6,0);
		
		// Reset before the 64 flag calls, none of which targets the same cell twice.
		gridLevel.ResetGrid();

		// Rows 0 to 2: columns 0 to 4 are Destructible, columns 5 and 7 are Flyable, and column 6
		// is Passable.
		gridLevel.SetGridFlags(new GridPos(0,0),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,0),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,0),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,0),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,0),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,0),GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6,0),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,0),GridFlags.Flyable);

		gridLevel.SetGridFlags(new GridPos(0,1),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,1),GridFlags.Destructible);
		// The only Passable cell in columns 0 to 4 of rows 0 to 2, with Destructible cells at
		// (1,1), (3,1), (2,0) and (2,2).
		gridLevel.SetGridFlags(new GridPos(2,1),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,1),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,1),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,1),GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6,1),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,1),GridFlags.Flyable);

		gridLevel.SetGridFlags(new GridPos(0,2),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,2),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,2),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,2),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,2),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,2),GridFlags.Flyable);
		gridLevel.SetGridFlags(new GridPos(6,2),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,2),GridFlags.Flyable);

		// Rows 3, 4 and 5 are Passable in all eight columns.
		gridLevel.SetGridFlags(new GridPos(0,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,3),GridFlags.Passable);

		gridLevel.SetGridFlags(new GridPos(0,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,4),GridFlags.Passable);

		gridLevel.SetGridFlags(new GridPos(0,5),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,5),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,5),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,5),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,5),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,5),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,5),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,5),GridFlags.Passable);

		// Row 6 is Destructible except column 6, so (6,6) is the only Passable link between row 5
		// and row 7.
		gridLevel.SetGridFlags(new GridPos(0,6),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,6),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,6),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,6),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,6),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5,6),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6,6),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,6),GridFlags.Destructible);

		// Row 7 is Passable in columns 3 to 6 and Destructible at columns 0 to 2 and 7.
		gridLevel.SetGridFlags(new GridPos(0,7),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,7),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,7),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,7),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,7),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5,7),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6,7),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7,7),GridFlags.Destructible);

		return returnPos;
	}
}
