/*
 * Flags every cell of the xBlocks-by-yBlocks grid passable and returns the fixed start (9,9),
 * whatever size the caller passes.
 */
using UnityEngine;

public class EarthmotherGenerator: GeneratorBase
{
	public EarthmotherGenerator(int _xBlocks, int _yBlocks)
	{
		xBlocks = _xBlocks;
		yBlocks = _yBlocks;
	}
	public override GridPos Generate(GridLevel _gridLevel)
	{
		// The base call's return value is discarded and replaced by (9,9).
		GridPos startPos = base.Generate(_gridLevel);
		startPos = new GridPos(9, 9);
		gridLevel.ResetGrid();
		for (int x = 0; x < xBlocks; x++)
		{
			for (int y = 0; y < yBlocks; y++)
			{
				GridPos workPos = new GridPos(x, y);
				gridLevel.SetGridFlags(workPos, GridFlags.Passable);
			}
		}
		return startPos;
	}
}
