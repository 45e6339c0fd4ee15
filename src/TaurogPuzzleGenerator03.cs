/*
 * Builds a fixed 9 by 9 puzzle room and returns the spawn cell (3,4). After the base generator
 * runs and the grid is reset, each of the 81 cells gets its flags in turn, row by row. The layout
 * is a destructible border around a wide open interior with cut-back corners. The border has four
 * passable gaps: the middle of the top and bottom rows, (4,0) and (4,8), and both ends of the
 * middle row, (0,4) and (8,4). No cell in this layout sets BlockMovement.
 */
using UnityEngine;

public class TaurogPuzzleGenerator03 : GeneratorBase
{

    /// <summary>
    /// The layout below writes x and y from 0 to 8, so these sizes and the rows must change
    /// together.
    /// </summary>
    public TaurogPuzzleGenerator03() : base()
    {
        this.xBlocks = 9;
        this.yBlocks = 9;    
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // Only the side effects of base.Generate matter here; the cell it returns is overwritten
        // at once.
        GridPos spawn = base.Generate(_gridLevel);

        // (3,4) lies on the fully passable middle row, one cell left of the centre cell (4,4).
        spawn = new GridPos(3, 4);

        // Reset runs before any flags are written, so the rows below land on a reset grid; they go
        // through the inherited gridLevel field rather than the _gridLevel parameter.
        gridLevel.ResetGrid();

        // Row y = 0 is a destructible wall with a single passable gap at its middle, x = 4.
        gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,0), GridFlags.Destructible);

        // Rows 1 and 7 open x = 2 to 6 and keep two destructible cells at each end, which cuts the
        // corners of the interior.
        gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,1), GridFlags.Destructible);

        // Rows 2, 3, 5 and 6 are open from x = 1 to 7, with only the two edge cells destructible.
        gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,2), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,3), GridFlags.Destructible);

        // Row 4 is passable across all nine cells, edge cells x = 0 and x = 8 included, so the
        // open area reaches both side edges of the grid.
        gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,4), GridFlags.Passable);

        gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,5), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8,6), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7,7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,7), GridFlags.Destructible);

        // Row y = 8 mirrors row 0, with its single gap at (4,8).
        gridLevel.SetGridFlags(new GridPos(0,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7,8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8,8), GridFlags.Destructible);

        // The layout and spawn are fixed, so every call rebuilds the same room and returns (3,4).
        return spawn;
    }
}
