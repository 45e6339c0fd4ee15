/// <summary>
/// Builds one fixed 9 by 9 puzzle layout. The constructor sets both block counts to 9. Generate
/// runs the base method, clears the grid with ResetGrid, writes one flag into each of the 81 cells
/// row by row (y fixed, x from 0 to 8), and returns the fixed start cell (1, 7). A destructible
/// border encloses a passable ring along rows 1 and 7 and columns 1 and 7. In the middle, a water
/// ring surrounds a single passable cell at (4, 4).
/// </summary>
public class AdvancedPuzzleGenerator01 : GeneratorBase
{
    /// <summary>
    /// The hard-coded cells in Generate run from 0 to 8 on both axes, so these counts must stay at
    /// 9; with other counts the hand-placed cells would no longer cover the grid exactly.
    /// </summary>
    public AdvancedPuzzleGenerator01()  {
        this.xBlocks = 9;
        this.yBlocks = 9;
    }
    
    /// <summary>
    /// Runs the base Generate before any use of this.gridLevel, then lays the map out in place and
    /// returns where play starts.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos startPos = base.Generate(_gridLevel);
        // The position from the base call is replaced by (1, 7), the x = 1 end of the corridor
        // that row 7 forms from x = 1 to 7.
        startPos = new GridPos(1, 7);
        // Reset
        this.gridLevel.ResetGrid();
        // Section 0
        this.gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        // Row y = 0 is all destructible. Rows 0 and 8 and columns 0 and 8 are destructible in
        // every cell, which gives the map a one-cell destructible border.
        this.gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        // Row 1 is passable from x = 1 to 7 and meets column x = 7, which is passable from y = 1
        // to 7. Column 7 is how the start row reaches the rest of the ring.
        this.gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        // Column x = 1 is passable only from y = 1 to 5. The destructible cell at (1, 6) cuts it
        // off from the start row, so from (1, 7) the route runs along row 7 and up column 7.
        this.gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
        // Water fills x = 3 to 5 on rows 3 and 5, plus (3, 4) and (5, 4), so all eight neighbours
        // of (4, 4) are water.
        this.gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Water);
        this.gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Water);
        this.gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Water);
        this.gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Water);
        // (4, 4) is the only passable cell inside the water ring and has no passable neighbour.
        this.gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Water);
        this.gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        // (2, 5) is the one passable gap in the inner destructible wall at x = 2, linking column 1
        // to the water at (3, 5).
        this.gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Water);
        this.gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Water);
        this.gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Water);
        this.gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        // Row 6 is destructible from x = 0 to 6, leaving (7, 6) as its only passable cell. That
        // cell is the single link between the start row and column 7.
        this.gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
        // Row 7 is passable from x = 1 to 7 and holds the returned start cell (1, 7).
        this.gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Destructible);
        return startPos;
    }
    
}
