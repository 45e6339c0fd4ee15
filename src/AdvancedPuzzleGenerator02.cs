/// <summary>
/// Builds a second fixed 9 by 9 layout the same way. The constructor sets both block counts to 9.
/// Generate runs the base method, clears the grid, writes one flag into each of the 81 cells in row
/// order with x from 0 to 8, and returns the fixed start (7, 7). A large passable chamber fills
/// rows 1 to 5, and a single passable cell at (4, 6) joins it to a short row 7 corridor that holds
/// the start. The corner at low x and high y mixes Water and Flyable cells where the destructible
/// border would be.
/// </summary>
public class AdvancedPuzzleGenerator02 : GeneratorBase
{
    /// <summary>
    /// These counts must stay at 9 to match the coordinates 0 to 8 hard-coded in Generate.
    /// </summary>
    public AdvancedPuzzleGenerator02()  {
        this.xBlocks = 9;
        this.yBlocks = 9;
    }
    
    /// <summary>
    /// Calls the base Generate before any use of this.gridLevel, then lays the map out in place.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos startPos = base.Generate(_gridLevel);
        // The base result is replaced by (7, 7), the x = 7 end of the passable run that row 7
        // forms from x = 4 to 7.
        startPos = new GridPos(7, 7);
        // Reset
        this.gridLevel.ResetGrid();
        // Section 0
        this.gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        // Rows 0 and 8 and columns 0 and 8 are destructible, except in the corner where (0, 6),
        // (0, 7), (0, 8) and (1, 8) are Flyable.
        this.gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);
        // The chamber narrows at its ends: row 1 is passable only for x = 3 to 6, rows 2 to 4 for
        // x = 2 to 7, and row 5 for x = 2 to 6.
        this.gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
        // Rows 2, 3 and 4 are identical: each is passable from x = 2 to 7, between destructible
        // cells at x = 0, 1 and 8.
        this.gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        // (1, 5) starts the water patch that also covers (1, 6), (2, 6), (1, 7) and (2, 7). With
        // the Flyable cells beside it, this corner is the only stretch of the edge not walled by
        // destructible cells.
        this.gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Water);
        this.gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Flyable);
        this.gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Water);
        this.gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Water);
        this.gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
        // (4, 6) is the only passable cell in row 6, with destructible cells on both sides. It is
        // therefore the single link between the chamber at lower y and the start corridor.
        this.gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
        this.gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Flyable);
        this.gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Water);
        this.gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Water);
        this.gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
        // Row 7 is passable from x = 4 to 7, and the destructible cell at (3, 7) separates it from
        // the water at (2, 7).
        this.gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Passable);
        this.gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
        // Flyable replaces the border at (0, 8) and (1, 8), continuing the Flyable run down column
        // x = 0 from y = 6.
        this.gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Flyable);
        this.gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Flyable);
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
