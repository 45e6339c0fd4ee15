/// <summary>
/// Builds a hand-made 5 by 9 grid for the Tikki Tooki puzzle levels. Generate calls the base
/// generator and then discards its entry point. It resets the grid and sets the flag of all 45
/// cells one by one. It returns the fixed entry (1,1).
/// </summary>
public class TTPuzzleGenerator01: GeneratorBase
	
{
	public TTPuzzleGenerator01 ()
	{
		// x runs 0 to 4 and y runs 0 to 8, which is exactly the range the calls in Generate cover.
		xBlocks = 5;
		yBlocks = 9;
	}

	public override GridPos Generate (GridLevel _gridLevel)
	{

		// The base call's returned position is thrown away; only the fixed (1,1), a passable cell,
		// is returned.
		GridPos entryPos = base.Generate(_gridLevel);

		entryPos = new GridPos(1,1);
		
		// Clears what the base generator laid out so the explicit flags below define the level.
		gridLevel.ResetGrid();


		// Column x=2 is passable from y=0 through y=7. Odd rows 1, 3, 5 and 7 also open x=1 to 3
		// as cross-bars, and even rows 2, 4 and 6 open only x=2. Columns 0 and 4 and all of row 8
		// stay destructible.
		gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);

		gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Destructible);

		gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Destructible);

		gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Destructible);

		gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Destructible);

		gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Destructible);

		gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Destructible);

		gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Destructible);

		gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Destructible);

		// TTPuzzleDungeon01 places its altar at (2,2), gold at (2,5) and boss at (2,7), all on the
		// passable central column.
		return entryPos;
	}

	

	
}
