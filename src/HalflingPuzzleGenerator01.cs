/// <summary>
/// Builds the fixed 5 by 5 board for the first halfling puzzle. Generate runs the base generator,
/// discards its start position, resets the grid and marks all 25 cells Passable or Destructible one
/// by one. It returns (0, 4) as the start.
/// </summary>
public class HalflingPuzzleGenerator01 : GeneratorBase
{
    public HalflingPuzzleGenerator01()
    {
        xBlocks = 5;
        yBlocks = 5;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // Only the side effects of the base call are kept. The flag calls below go through the
        // gridLevel field, not the _gridLevel parameter.
        GridPos pos = base.Generate(_gridLevel);
        pos = new GridPos(0, 4);
        // The reset comes before any flag is set, so the board is built from the calls below.
        gridLevel.ResetGrid();
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
        // Rows 1 to 3 hold the Destructible cells. (1, 2) and (1, 3) form a pocket walled by (0,
        // 2), (0, 3), (1, 1), (2, 2) and (2, 3) and open only to (1, 4). Column x = 4 is a clear
        // path that joins row 0 to row 4.
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        return pos;
    }
}
