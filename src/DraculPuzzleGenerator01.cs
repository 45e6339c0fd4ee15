/*
 * Produces the fixed 5 by 5 map for the first Dracul puzzle. Generate runs the base generation,
 * resets the grid and sets all 25 cells explicitly to Passable or Destructible. It returns (0,1)
 * as the start position whatever the base call returned. Rows 1 and 3 are fully passable, row 2
 * opens only at (2,2), and rows 0 and 4 open only at x = 1 and x = 3.
 */
using UnityEngine;

public class DraculPuzzleGenerator01 : GeneratorBase
{
    public DraculPuzzleGenerator01()
    {
        // These block counts match the 0 to 4 coordinates set in Generate, so changing them means
        // changing the flag table as well.
        xBlocks = 5;
        yBlocks = 5;
    }
    
    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos retVal = base.Generate(_gridLevel);
        retVal = new GridPos(0, 1);
        
        // Runs before the flag calls so that they are applied to a freshly reset grid.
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
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);
        
        return retVal;
    }
}
