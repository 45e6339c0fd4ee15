/// <summary>
/// Lets the base Generate produce the returned position, resets the grid, then marks each cell of
/// the xBlocks by yBlocks area passable, so a 3 by 2 generator opens 6 cells and zero in either
/// size opens none.
/// </summary>
public class BlankGenerator : GeneratorBase
{
	public BlankGenerator(int _xBlocks, int _yBlocks)
	{ 
		xBlocks = _xBlocks;
		yBlocks = _yBlocks;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos gp = base.Generate(_gridLevel);

		gridLevel.ResetGrid();

		for (int x = 0; x < xBlocks; x++)
		{
			for (int y = 0; y < yBlocks; y++)
			{
				GridPos pos = new GridPos(x, y);
			
				gridLevel.SetGridFlags(pos, GridFlags.Passable);
			}
		}

		return gp;
	}
}
