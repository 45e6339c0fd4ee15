/// <summary>
/// Lays out a 3 by 5 room: a 3 by 3 Passable block in rows 0-2, joined to a one-cell corridor at x
/// 1 in rows 3-4. The corridor's end, (1,4), is returned as the start.
/// </summary>
public class CultGoatGenerator : GeneratorBase
{
	public CultGoatGenerator()
	{
		xBlocks = 3;
		yBlocks = 5;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos retVal = base.Generate(_gridLevel);

		retVal = new GridPos(1, 4);

		gridLevel.ResetGrid();

		for(int i = 0; i < 3; i++)
        {
			for (int j = 0; j < 3; j++)
			{
				gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);
			}
		}

		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);

		return retVal;
	}
}
