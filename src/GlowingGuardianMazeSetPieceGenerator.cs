/// <summary>
/// Lays out a 3-by-16 maze grid and returns (1,15) as the entry, discarding the position returned
/// by the base Generate call. After ResetGrid, each of the 48 cells is set exactly once. The middle
/// column x = 1 is Passable in every row, so the entry connects straight through to row 0. The side
/// columns are Passable in rows 0–2, 5, 7–9 and 11–13 and Flyable in rows 3, 4, 6, 10, 14 and 15.
/// Along that spine, the walkable width therefore alternates between one and three cells.
/// </summary>
public class GlowingGuardianMazeSetPieceGenerator : GeneratorBase
{
    public GlowingGuardianMazeSetPieceGenerator()
    {
        xBlocks = 3;
        yBlocks = 16;
    }

    /// <summary>
    /// Lay out the grid flags for this maze and return the entry position.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos gridPosEntry = base.Generate(_gridLevel);

        gridPosEntry = new GridPos(1, 15);

        gridLevel.ResetGrid();

        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 14), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(0, 15), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 15), GridFlags.Flyable);
        return gridPosEntry;
    }
}
