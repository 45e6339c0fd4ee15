/// <summary>
/// Lays out a fixed 5-by-15 puzzle grid and returns the player's start cell. The constructor fixes
/// the size. Generate runs the base generation, clears the grid, then sets a flag on each of the 75
/// cells, row by row from y=0 to y=14, so no cell keeps a default. Of those cells, 14 are
/// Destructible and 61 Passable; rows 0 to 7 hold the puzzle, rows 8 to 14 are fully open, and the
/// player starts at (1,14).
/// </summary>
public class EarthPuzzleGenerator03 : GeneratorBase
{

    public EarthPuzzleGenerator03()
    {
        // Five columns (x 0 to 4) by fifteen rows (y 0 to 14); every coordinate written in
        // Generate stays inside this range, so changing either value means rewriting the cell
        // list.
        xBlocks    = 5;
        yBlocks    = 15;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base call runs first and its returned position is discarded on the next line; the
        // cells below are written through the inherited gridLevel field rather than the _gridLevel
        // argument.
        GridPos lPlayer = base.Generate(_gridLevel);
        lPlayer = new GridPos(1, 14);
        // Clearing the grid before the explicit cell list means nothing from the base generation
        // survives into the puzzle layout.
        gridLevel.ResetGrid();
        // Rows 0 and 1 form an open pocket: (0..3,0) and (0..2,1) are passable, while (4,0), (3,1)
        // and (4,1) are destructible.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
        // Row 2 is a barrier of destructible cells except (1,2), the only passable cell linking
        // rows 0 and 1 to the rows above.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        // Column x=3 is destructible from row 1 through row 7, splitting the middle rows; in rows
        // 3 and 4 column x=4 is destructible too.
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible);
        // From row 5 to row 7 column x=4 is passable, a strip beside the destructible x=3 column
        // that opens into row 8.
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        // Rows 8 to 14 are passable across all five columns, forming the open area that holds the
        // start cell.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 14), GridFlags.Passable);
        // Always (1,14), whatever the base generation produced.
        return lPlayer;
    }
}
