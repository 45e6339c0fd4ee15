/// <summary>
/// Lays out the first Taurog puzzle on a 7 by 7 block grid. It calls base.Generate but discards
/// that position and always returns (3,3). After ResetGrid, every one of the 49 cells gets a flag.
/// Columns 0 and 6 are Flyable. Rows 0 to 2 are Passable from column 1 to 5. Row 3 is Destructible
/// except the Passable centre (3,3). Rows 4 to 6 have Destructible cells in columns 1 and 5 around
/// Passable columns 2 to 4. This makes (3,3) the only passable link between the top area holding
/// the boss and the lower area holding the altar.
/// </summary>
public class TaurogPuzzleGenerator01 : GeneratorBase
{
	public TaurogPuzzleGenerator01() : base()
	{
		xBlocks = 7;
		yBlocks = 7;
	}

	public override GridPos Generate( GridLevel _gridLevel )
	{
		GridPos pos = base.Generate( _gridLevel );
		pos = new GridPos( 3, 3 );

		gridLevel.ResetGrid();
		gridLevel.SetGridFlags( new GridPos( 0, 0 ), GridFlags.Flyable );
		gridLevel.SetGridFlags( new GridPos( 1, 0 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 2, 0 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 3, 0 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 4, 0 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 5, 0 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 6, 0 ), GridFlags.Flyable );

		gridLevel.SetGridFlags( new GridPos( 0, 1 ), GridFlags.Flyable );
		gridLevel.SetGridFlags( new GridPos( 1, 1 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 2, 1 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 3, 1 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 4, 1 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 5, 1 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 6, 1 ), GridFlags.Flyable );

		gridLevel.SetGridFlags( new GridPos( 0, 2 ), GridFlags.Flyable );
		gridLevel.SetGridFlags( new GridPos( 1, 2 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 2, 2 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 3, 2 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 4, 2 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 5, 2 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 6, 2 ), GridFlags.Flyable );

		gridLevel.SetGridFlags( new GridPos( 0, 3 ), GridFlags.Flyable );
		gridLevel.SetGridFlags( new GridPos( 1, 3 ), GridFlags.Destructible );
		gridLevel.SetGridFlags( new GridPos( 2, 3 ), GridFlags.Destructible );
		gridLevel.SetGridFlags( new GridPos( 3, 3 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 4, 3 ), GridFlags.Destructible );
		gridLevel.SetGridFlags( new GridPos( 5, 3 ), GridFlags.Destructible );
		gridLevel.SetGridFlags( new GridPos( 6, 3 ), GridFlags.Flyable );

		gridLevel.SetGridFlags( new GridPos( 0, 4 ), GridFlags.Flyable );
		gridLevel.SetGridFlags( new GridPos( 1, 4 ), GridFlags.Destructible );
		gridLevel.SetGridFlags( new GridPos( 2, 4 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 3, 4 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 4, 4 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 5, 4 ), GridFlags.Destructible );
		gridLevel.SetGridFlags( new GridPos( 6, 4 ), GridFlags.Flyable );

		gridLevel.SetGridFlags( new GridPos( 0, 5 ), GridFlags.Flyable );
		gridLevel.SetGridFlags( new GridPos( 1, 5 ), GridFlags.Destructible );
		gridLevel.SetGridFlags( new GridPos( 2, 5 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 3, 5 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 4, 5 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 5, 5 ), GridFlags.Destructible );
		gridLevel.SetGridFlags( new GridPos( 6, 5 ), GridFlags.Flyable );

		gridLevel.SetGridFlags( new GridPos( 0, 6 ), GridFlags.Flyable );
		gridLevel.SetGridFlags( new GridPos( 1, 6 ), GridFlags.Destructible );
		gridLevel.SetGridFlags( new GridPos( 2, 6 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 3, 6 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 4, 6 ), GridFlags.Passable );
		gridLevel.SetGridFlags( new GridPos( 5, 6 ), GridFlags.Destructible );
		gridLevel.SetGridFlags( new GridPos( 6, 6 ), GridFlags.Flyable );

		return pos;
	}
}
