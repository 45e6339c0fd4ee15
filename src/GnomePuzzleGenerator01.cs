/*
 * Fixed 5x5 layout for the first gnome puzzle. Two passable corridors, on rows 1 and 3, are split
 * by the fully destructible row 2. The lower corridor runs from the entrance at (4,3) down to
 * (4,4).
 */
using UnityEngine;

public class GnomePuzzleGenerator01 : GeneratorBase
{
    /// <summary>
    /// In every SetGridFlags call below, the first coordinate runs from 0 to 4 and the second
    /// coordinate picks the row.
    /// </summary>
    public GnomePuzzleGenerator01()
    {
        //size of dungeon in tiles
        xBlocks = 5;
        yBlocks = 5;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced with (4,3), and ResetGrid clears the grid, so only the flags
        // set below shape the level.
        GridPos entrance = base.Generate(_gridLevel);
        entrance = new GridPos(4, 3);
        gridLevel.ResetGrid();

        // Row 0 is all destructible.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);

        // The upper corridor runs from (0,1) to (3,1); the boss spawns at its end, (0,1), and a
        // naga at (3,1).
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        // This cell closes the east end of the upper corridor, so it doesn't meet the column
        // leading to the entrance.
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);

        // The lower corridor runs from (1,3) to the entrance at (4,3); the WallBlastGlyph lies at
        // its west end.
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);

        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
        // The only passable cell in row 4. It joins the entrance from below and holds the hint
        // signpost.
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);

        return entrance;
    }
}
