/*
 * Produces the fixed 5 by 5 map for the second Dracul puzzle in the same way as
 * DraculPuzzleGenerator01: base generation, a grid reset, an explicit flag for each of the 25
 * cells and a fixed start at (0,1). The only difference from the first layout is (3,3), which is
 * Destructible here. Row 3 is therefore no longer one corridor: (0,3) to (2,3) connect up through
 * (2,2) and down through (1,4), while (4,3) is enclosed by destructible cells.
 */
using UnityEngine;

public class DraculPuzzleGenerator02 : GeneratorBase
{
    public DraculPuzzleGenerator02()
    {
        xBlocks = 5;
        yBlocks = 5;
    }
    
    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos retVal = base.Generate(_gridLevel);
        // The start (0,1) sits at x = 0 of row 1, which is fully passable.
        retVal = new GridPos(0, 1);
        
        gridLevel.ResetGrid();
        
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);
        
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        // The one cell that differs from DraculPuzzleGenerator01, where it is Passable.
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
        
        return retVal;
    }
}
