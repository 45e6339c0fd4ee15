/// <summary>
/// Builds two fixed layouts for the Namtar pit. Each generator sets its grid size in the
/// constructor. Generate calls the base generator, clears the grid, flags chosen cells and returns
/// a fixed start cell. NamtarPitGenerator01 makes a 5 by 15 grid with a passable strip down its
/// middle, and NamtarPitGenerator02 makes a 5 by 5 grid of Flyable cells around a passable cross.
/// </summary>
public class NamtarPitGenerator01 : GeneratorBase
{
    public NamtarPitGenerator01()
        : base()
    {
        xBlocks = 5;
        yBlocks = 15;
    }
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The position the base call returns is overwritten on the next line. From here on, the
        // method works on the gridLevel field rather than the _gridLevel parameter.
        GridPos sourcePos = base.Generate(_gridLevel);

        sourcePos = new GridPos(2, 0);

        gridLevel.ResetGrid();

        //Generate room grid from flags set for each gridsquare
        for (int i = 1; i < xBlocks - 1; i++)
        {
            // i runs from 1 to xBlocks - 2, so with xBlocks 5 only columns 1, 2 and 3 are flagged,
            // across all 15 rows. That gives a Passable strip 3 wide that holds the start cell
            // (2,0), while columns 0 and 4 stay as ResetGrid left them.
            for (int j = 0; j < yBlocks; j++)
            {
                gridLevel.SetGridFlags(
                    new GridPos(i, j),
                    GridFlags.Passable);
            }
        }

        return sourcePos;
    }
}

public class NamtarPitGenerator02 : GeneratorBase
{
    public NamtarPitGenerator02()
        : base()
    {
        xBlocks = 5;
        yBlocks = 5;
    }
    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos sourcePos = base.Generate(_gridLevel);

        sourcePos = new GridPos(2, 3);

        gridLevel.ResetGrid();

        //Generate room grid from flags set for each gridsquare
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable);
        // The Passable cells are (2,1), (1,2), (2,2), (3,2) and (2,3), a plus shape centred on
        // (2,2) whose arm ends at the start cell. The other twenty cells are Flyable.
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Flyable);

        return sourcePos;
    }
}
