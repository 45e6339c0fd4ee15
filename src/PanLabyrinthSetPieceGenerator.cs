/// <summary>
/// Produces a fixed 9 by 9 block layout instead of a generated one. It first runs the base
/// generation, replaces the returned spawn with (4,8), and clears the grid with ResetGrid. It then
/// sets each of the 81 cells explicitly to Passable or Destructible. Column x = 4 is passable from
/// row 3 up to row 8, so the spawn connects to rows 3 and 5, which are passable across most of
/// their width, while (4,2) is destructible. Nothing here checks that cells stay reachable from the
/// spawn when flags are edited.
/// </summary>
public class PanLabyrinthSetPieceGenerator : GeneratorBase
{
	public PanLabyrinthSetPieceGenerator()
	{
		xBlocks = 9;
		yBlocks = 9;
	}
	
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos playerSpawn = base.Generate(_gridLevel);
		
		playerSpawn = new GridPos(4, 8);
		
		gridLevel.ResetGrid();
		
		gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
		
		gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible); 
		gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Passable);
		
		gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);
		gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
		
		return playerSpawn;
	}
}
