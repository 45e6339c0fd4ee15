/*
 * Builds a fixed 9 by 9 puzzle layout and returns its exit cell. The constructor sets the grid
 * size, and Generate runs the base generation, resets the grid, then gives each of the 81 cells
 * its own flag set. The outer ring and column 2 are Destructible, and column 1 from row 2 to row 6
 * is Destructible and Passable. Columns 3 to 7 alternate Passable rows with mostly Flyable rows,
 * whose single Passable gaps join them into one zigzag that ends at the returned cell (7, 7).
 */
using UnityEngine;

public class JJPuzzleGenerator01 : GeneratorBase
{
    public JJPuzzleGenerator01()
    {
        // Must stay in step with Generate, whose hand-placed coordinates run from 0 to 8 on both
        // axes.
        xBlocks = 9;
        yBlocks = 9;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // Everything after this call works on the inherited gridLevel field rather than the
        // _gridLevel parameter, and the position returned here is replaced just below.
        GridPos transitionPos = base.Generate(_gridLevel);

        // The exit is pinned to (7, 7), the last cell of the Passable zigzag; row 7 is reached
        // from row 5 through the gap at (3, 6).
        transitionPos = new GridPos(7, 7);

        // Runs before any flags are set, so the explicit calls below are applied to a reset grid.
        gridLevel.ResetGrid();
        // Setting Destructible/Passable
        gridLevel.SetGridFlags(new GridPos(0, 0), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(1, 0), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(2, 0), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(3, 0), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(4, 0), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(5, 0), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(6, 0), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(7, 0), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(8, 0), (GridFlags.Destructible));
        // Row 1: columns 0 to 2 and column 8 are Destructible edge cells, and columns 3 to 7 form
        // the first Passable run of the zigzag.
        gridLevel.SetGridFlags(new GridPos(0, 1), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(1, 1), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(2, 1), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(3, 1), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(4, 1), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(5, 1), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(6, 1), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(7, 1), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(8, 1), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(0, 2), (GridFlags.Destructible));
        // Column 1 from row 2 to row 6 combines Destructible with Passable, in a strip boxed in by
        // Destructible cells in column 0, column 2, row 1 and row 7.
        gridLevel.SetGridFlags(new GridPos(1, 2), (GridFlags.Destructible | GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(2, 2), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(3, 2), (GridFlags.Passable));
        // Row 2 is Flyable from column 4 to 7, so the Passable cell at (3, 2) is the only Passable
        // link between rows 1 and 3.
        gridLevel.SetGridFlags(new GridPos(4, 2), (GridFlags.Flyable));
        gridLevel.SetGridFlags(new GridPos(5, 2), (GridFlags.Flyable));
        gridLevel.SetGridFlags(new GridPos(6, 2), (GridFlags.Flyable));
        gridLevel.SetGridFlags(new GridPos(7, 2), (GridFlags.Flyable));
        gridLevel.SetGridFlags(new GridPos(8, 2), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(0, 3), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(1, 3), (GridFlags.Destructible | GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(2, 3), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(3, 3), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(4, 3), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(5, 3), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(6, 3), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(7, 3), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(8, 3), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(0, 4), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(1, 4), (GridFlags.Destructible | GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(2, 4), (GridFlags.Destructible));
        // Row 4 mirrors row 2: it is Flyable from column 3 to 6, and the link between rows 3 and 5
        // moves to the far end at (7, 4).
        gridLevel.SetGridFlags(new GridPos(3, 4), (GridFlags.Flyable));
        gridLevel.SetGridFlags(new GridPos(4, 4), (GridFlags.Flyable));
        gridLevel.SetGridFlags(new GridPos(5, 4), (GridFlags.Flyable));
        gridLevel.SetGridFlags(new GridPos(6, 4), (GridFlags.Flyable));
        gridLevel.SetGridFlags(new GridPos(7, 4), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(8, 4), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(0, 5), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(1, 5), (GridFlags.Destructible | GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(2, 5), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(3, 5), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(4, 5), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(5, 5), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(6, 5), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(7, 5), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(8, 5), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(0, 6), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(1, 6), (GridFlags.Destructible | GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(2, 6), (GridFlags.Destructible));
        // (3, 6) is the only Passable link between rows 5 and 7, since the rest of row 6 from
        // column 4 to 7 is Flyable.
        gridLevel.SetGridFlags(new GridPos(3, 6), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(4, 6), (GridFlags.Flyable));
        gridLevel.SetGridFlags(new GridPos(5, 6), (GridFlags.Flyable));
        gridLevel.SetGridFlags(new GridPos(6, 6), (GridFlags.Flyable));
        gridLevel.SetGridFlags(new GridPos(7, 6), (GridFlags.Flyable));
        gridLevel.SetGridFlags(new GridPos(8, 6), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(0, 7), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(1, 7), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(2, 7), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(3, 7), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(4, 7), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(5, 7), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(6, 7), (GridFlags.Passable));
        // This end of the zigzag is the cell returned as transitionPos; a layout change here has
        // to be matched in that assignment.
        gridLevel.SetGridFlags(new GridPos(7, 7), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(8, 7), (GridFlags.Destructible));
        // Row 8 closes the bottom edge with Destructible cells, as row 0 closes the top.
        gridLevel.SetGridFlags(new GridPos(0, 8), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(1, 8), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(2, 8), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(3, 8), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(4, 8), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(5, 8), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(6, 8), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(7, 8), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(8, 8), (GridFlags.Destructible));

        return transitionPos;
    }
}
