public class GlenrickGenerator : GeneratorBase
{
    public GlenrickGenerator()
    {
        xBlocks = 7;
        yBlocks = 5;
    }

    /// <summary>
    /// Lay out the grid flags for this room and return the entry position.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos gridPosEntry = base.Generate(_gridLevel);

        // The entry at (3, 4) is the bottom cell of the corridor opened below, replacing the
        // position the base returned.
        gridPosEntry = new GridPos(3, 4);

        // Clearing first means only the cells flagged below are passable.
        gridLevel.ResetGrid();

        // Opens rows 0 to 2 across all seven columns as the main chamber.
        for (int i = 0; i < 7; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);
            }
        }

        // A one-cell-wide corridor at column 3 joins the entry (3, 4) to the chamber through (3,
        // 3).
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);

        return gridPosEntry;
    }
}
