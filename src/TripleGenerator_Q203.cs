/*
 * Builds a 19 by 19 forest level for the Q203 quest after the base generation runs. Every cell is
 * set passable. A clearing of flyable cells covers x 7 to 11 and y 6 to 12. A passable 3 by 3
 * entrance covers x 8 to 10 and y 7 to 9, and cells (9,10) and (9,11) are set passable.
 */
using UnityEngine;

public class TripleGenerator_Q203 : GeneratorBase
{
    public TripleGenerator_Q203()
    {
        xBlocks = 19;
        yBlocks = 19;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos startPos = base.Generate(_gridLevel);
        // These offsets shift the whole layout; TripleDungeonHandler_Q203 moves the player by the
        // same amounts.
        int xOffset = 8;
        int yOffset = 7;

        // Start and end position
        startPos = new GridPos(1 + xOffset, 3 + yOffset);
        // This is the position returned: (1+8, 4+7) = (9,11), where the Q203 handler later places
        // stairs.
        startPos = new GridPos(1 + xOffset, 4 + yOffset);

        // Open up the forest
        gridLevel.ResetGrid();
        for (int i = 0; i < xBlocks; i++)
        {
            for (int j = 0; j < yBlocks; j++)
            {
                gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);
            }
        }

        // Create the clearing
        for (int i = xOffset - 1; i < xOffset + 4; i++)
        {
            for (int j = yOffset - 1; j < yOffset + 6; j++)
            {
                gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Flyable);
            }
        }
        // Create the small secret entrance
        for (int i = 0 + xOffset; i < 3 + xOffset; i++)
        {
            for (int j = 0 + yOffset; j < 3 + yOffset; j++)
            {
                gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);
            }
        }

        // Fix the starting areas
        gridLevel.SetGridFlags(new GridPos(1 + xOffset, 3 + yOffset), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1 + xOffset, 4 + yOffset), GridFlags.Passable);

        return startPos;
    }
}
