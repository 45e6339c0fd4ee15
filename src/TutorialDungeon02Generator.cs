/*
 * Hand-draws a fixed 20-row tutorial map. The constructor sets 6 by 20 blocks. Generate calls the
 * base version, swaps its returned position for (3,13) and resets the grid. It then writes flags
 * cell by cell for x 0 to 4 and y 0 to 19, and a final pass turns the Passable cells of rows 7 and
 * 8 into Flyable. TutorialDungeon02.FinalisePickups places its spawns on the Passable cells laid
 * out here, so moving a corridor means moving those spawns too.
 */
using UnityEngine;

public class TutorialDungeon02Generator : GeneratorBase
{
    public TutorialDungeon02Generator()
    {
        // The hand-set rows y 0 to 19 match yBlocks exactly, while the cells written use x 0 to 4.
        xBlocks = 6;
        yBlocks = 20;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base call still runs, but its returned position is replaced by the fixed (3,13),
        // which is given Flyable | Destructible below.
        GridPos endPos = base.Generate(_gridLevel);
        endPos = new GridPos(3, 13);

        // Reset before the hand-set cells so that the layout below defines the level.
        gridLevel.ResetGrid();

        //       x  y
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        // Row y 0 and column x 0 are Destructible on every cell. Column x 4 is Destructible except
        // at y 5 to 7.
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        // (1,1) is the far end of the column-1 corridor, where FinalisePickups spawns the goats.
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        // Row 2 has Flyable | Destructible at x 1 to 3 between the Passable cells (1,1) and (1,3).
        // Column 3 keeps those flags down to y 5.
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable | GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Flyable | GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Flyable | GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        // Column 1 is Passable from y 3 to 6, where the two mana pickups and a signpost are
        // placed.
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Flyable | GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable | GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Flyable | GridFlags.Destructible);
        // (4,5) starts the short Passable stretch at x 4, y 5 to 7, which ends at the trigger and
        // exit cell (4,7).
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);

        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
        // From here to row 10, cells within a row are set out of x order. Each call targets a
        // different cell, so the order does not change the result.
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        // (3,6) is Destructible only, which ends column 3's Flyable | Destructible run from y 2 to
        // 5.
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
        // The corridor moves to column 2 for y 7 to 10, where the health pickups and the GooBlob
        // go. (1,7) to (1,10) are Destructible.
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);

        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Destructible);
        // The corridor is back in column 1 from y 11 to 18, holding both Warlocks, the two attack
        // pickups and two signposts.
        gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 12), GridFlags.Destructible);
        
        gridLevel.SetGridFlags(new GridPos(0, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 13), GridFlags.Destructible);
        // (3,13) is the position Generate returns. Column 3 is Flyable | Destructible from y 13 to
        // 17, and (2,18) carries the same flags.
        gridLevel.SetGridFlags(new GridPos(3, 13), GridFlags.Flyable | GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 13), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 14), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 14), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 14), GridFlags.Flyable | GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 14), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 15), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 15), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 15), GridFlags.Flyable | GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 15), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 16), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 16), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 16), GridFlags.Flyable | GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 16), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 17), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 17), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 17), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 17), GridFlags.Flyable | GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 17), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 18), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 18), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 18), GridFlags.Flyable | GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 18), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 18), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 19), GridFlags.Destructible);
        // Row y 19 is Destructible on every cell, like row y 0.
        gridLevel.SetGridFlags(new GridPos(1, 19), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 19), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 19), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 19), GridFlags.Destructible);

        // For x 0 to 4, any cell in row 7 or 8 whose flags include Passable is set with Flyable
        // alone. As laid out above, this affects (2,7), (4,7) and (2,8), so the GooBlob cell and
        // the trigger and exit cell are both changed; every other cell in those rows is
        // Destructible and is left as is.
        for (int i = 0; i < 5; i++)
        {
            if ((gridLevel.GetGridFlags(new GridPos(i, 7)) & GridFlags.Passable) > GridFlags.Empty)
            {
                gridLevel.SetGridFlags(new GridPos(i, 7), GridFlags.Flyable);
            }

            if ((gridLevel.GetGridFlags(new GridPos(i, 8)) & GridFlags.Passable) > GridFlags.Empty)
            {
                gridLevel.SetGridFlags(new GridPos(i, 8), GridFlags.Flyable);
            }
        }

        // Returns (3,13), not the base result.
        return endPos;
    }
}
