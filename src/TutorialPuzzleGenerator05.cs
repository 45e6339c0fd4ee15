/// <summary>
/// Builds a fixed 5 by 5 layout in the same way: base setup, grid reset, one SetGridFlags call for
/// each of the 25 cells, and the hard-coded return cell (4,4). Rows 0, 1 and 4 and column 0 are all
/// Passable. Elsewhere, rows 2 and 3 are Destructible, except for (2,3).
/// </summary>
public class TutorialPuzzleGenerator05 : GeneratorBase
{
	public TutorialPuzzleGenerator05 () 
	{
		xBlocks = 5;
		yBlocks = 5;
	}
	
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos returnPos = base.Generate(_gridLevel);

		// Last cell of the fully Passable row 4; it replaces whatever base.Generate returned.
		returnPos = new GridPos(4,4);
		
		gridLevel.ResetGrid();
	
		gridLevel.SetGridFlags(new GridPos(0,0),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,0),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,0),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,0),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,0),GridFlags.Passable);

		gridLevel.SetGridFlags(new GridPos(0,1),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,1),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,1),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,1),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,1),GridFlags.Passable);

		gridLevel.SetGridFlags(new GridPos(0,2),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,2),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2,2),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3,2),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,2),GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,3),GridFlags.Destructible);
		// Its neighbours (1,3), (3,3) and (2,2) are Destructible, so (2,4) is its only Passable
		// neighbour.
		gridLevel.SetGridFlags(new GridPos(2,3),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,3),GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4,3),GridFlags.Destructible);

		gridLevel.SetGridFlags(new GridPos(0,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3,4),GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4,4),GridFlags.Passable);

		
		return returnPos;
	}
}
