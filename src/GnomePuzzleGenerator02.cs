/*
 * Fixed 5x5 layout for the second gnome puzzle. Most passable cells stand alone among destructible
 * ones; only column 4, from (4,0) to (4,3), forms a connected run. The entrance at (0,4) has
 * destructible cells on every side.
 */
using UnityEngine;

public class GnomePuzzleGenerator02 : GeneratorBase
{
    /// <summary>
    /// Each group of five SetGridFlags calls below sets one row, with the first coordinate running
    /// from 0 to 4.
    /// </summary>
    public GnomePuzzleGenerator02()
    {
        //size of dungeon in tiles
        xBlocks = 5;
        yBlocks = 5;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base entrance is discarded in favour of the corner (0,4), and ResetGrid clears the
        // grid before every cell is set by hand.
        GridPos entrance = base.Generate(_gridLevel);
        entrance = new GridPos(0, 4);
        gridLevel.ResetGrid();

        // Row 0 has passable cells at (1,0), where the Serpent spawns, and (4,0), where the boss
        // spawns.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);

        // (0,1) holds the hint signpost and (2,1) a mana pickup. (4,1), with the WallBlastGlyph,
        // continues column 4.
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);

        // Only (4,2), the Goblin's cell, is passable in this row.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);

        // (2,3) is an isolated mana cell, and (4,3) is the southern end of the column 4 run.
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);

        // The entrance (0,4) and the Warlock's cell (3,4) are the only passable cells in this row.
        // (4,4) is destructible, which closes column 4 off from the bottom row.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);

        return entrance;
    }
}
