/// <summary>
/// Lays out a fixed 11 by 11 grove and returns (0, 10), the bottom-left corner, as its result
/// position. Every cell is set explicitly, row by row: rows 0 and 10 and columns 0 and 10 are fully
/// Passable, and inside them a mound of Destructible cells surrounds a 3 by 3 Passable clearing at
/// x 4 to 6, y 4 to 6. A single Passable lane in column 5, from y 7 to y 9, links the clearing to
/// the bottom row, so the clearing can be reached from the returned cell without crossing a
/// Destructible cell.
/// </summary>
public class KnowledgeGroveSetPieceGenerator : GeneratorBase {
    public KnowledgeGroveSetPieceGenerator() {
        // The coordinates below run from 0 to 10, matching these 11 blocks in each direction.
        xBlocks = 11;
        yBlocks = 11;
    }

    public override GridPos Generate(GridLevel _gridLevel) {
        // The base result is discarded on the next line; _gridLevel is used only through this
        // call, and the code below works on the gridLevel field.
        GridPos retVal = base.Generate(_gridLevel);
        // Bottom-left corner, on the Passable border; the set piece's druid stands at (5, 5),
        // reached from here along row 10 and up column 5.
        retVal = new GridPos(0, 10);

        // Clears the level before each of the 121 cells below is given a flag.
        gridLevel.ResetGrid();

        // Row: 0
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
        // Row 0 is fully Passable, forming the top edge of a Passable border that columns 0 and 10
        // and row 10 complete.
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Passable);
        // Row: 1
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        // The mound starts here with three Destructible cells at x 4 to 6 and widens by one cell
        // on each side in rows 2 and 3.
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Passable);
        // Row: 2
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        // Row 2 holds five Destructible cells, x 3 to 7.
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Passable);
        // Row: 3
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        // Row 3 is the widest Destructible row, x 2 to 8, closing the clearing in from above.
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Passable);
        // Row: 4
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
        // Rows 4 to 6 share one pattern: Destructible at x 1 to 3, the Passable clearing at x 4 to
        // 6, Destructible again at x 7 to 9.
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Passable);
        // Row: 5
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Passable);
        // Row: 6
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Passable);
        // Row: 7
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Destructible);
        // The lane out of the clearing begins here: (5, 7) stays Passable between Destructible
        // cells at x 2 to 4 and x 6 to 8.
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Passable);
        // Row: 8
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
        // (5, 8) continues the lane; the mound narrows to x 3 to 4 and x 6 to 7.
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Passable);
        // Row: 9
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Destructible);
        // (5, 9) is the last lane cell, flanked by single Destructible cells at x 4 and x 6, and
        // opens onto row 10.
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Passable);
        // Row: 10
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Passable);
        // Row 10 is fully Passable, so (5, 10) joins the lane to the returned start (0, 10).
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Passable);

        // Returns the fixed corner set above, not the value from the base call.
        return retVal;
    }
}
