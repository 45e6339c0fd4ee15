/*
 * Builds a fixed 5 by 5 map: Generate stores the level through the base call, resets it, then sets
 * a flag on every one of the 25 cells and returns (4, 0) as the player start. The cells along all
 * four edges are Passable except (3, 0), as are (2, 1) and (2, 2); the other eight cells,
 * including (3, 0), are Flyable.
 */
using UnityEngine;

public class GaanTeletFinalGenerator:GeneratorBase
{
	
    public GaanTeletFinalGenerator()
    {
        // These replace the base default of 20, and every position set in Generate lies from 0 to
        // 4 on both axes.
        xBlocks = 5;

        yBlocks = 5;

    }

    public override GridPos Generate(GridLevel _gridLevel)
    {

        // The base call is the step that assigns gridLevel, which every line below uses; the (-1,
        // -1) it returns is replaced by the fixed start.
        GridPos playerStartPos = base.Generate(_gridLevel);
        playerStartPos = new GridPos(4, 0);


        gridLevel.ResetGrid();
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
        // With (3, 0) Flyable, the start (4, 0) and (2, 0) are not joined through Passable cells
        // along this row; the Passable route between them runs up x = 4, across y = 4, down x = 0
        // and back along y = 0.
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        return playerStartPos;
    }


    
}
