/*
 * Lays out a fixed 9 by 9 set piece and returns a fixed start cell. Generate resets the grid and
 * then sets every cell once. Rows 0, 4 and 8 are Flyable all the way across, and columns 3 to 5 of
 * rows 1 to 3 and rows 5 to 7 are Passable. The result is two 3 by 3 walkable blocks with one Safe
 * cell between them at (4,4). EnemyGuardingSubDungeon uses this generator and puts its guard at
 * (4,4) and its prize at (4,6).
 */
using UnityEngine;

public class EnemyGuardSetPieceGenerator : GeneratorBase
{

    //------------------------------------------------------------
    //Constructor functions
    //------------------------------------------------------------
    public EnemyGuardSetPieceGenerator()
    {
        // The size is fixed at 9 by 9 to match the hand-written layout in Generate, which
        // addresses columns and rows 0 through 8. Changing these numbers without rewriting those
        // SetGridFlags calls leaves the pattern and the declared size out of step.
        xBlocks = 9;
        yBlocks = 9;
    }

    //------------------------------------------------------------
    //Main generation function
    //------------------------------------------------------------
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base generation still runs first, but its returned position is replaced on the next
        // line, so the value it returns is not used.
        GridPos startPos = base.Generate(_gridLevel);

        // The start is the middle cell of the Passable block that covers columns 3 to 5 and rows 1
        // to 3.
        startPos = new GridPos(4, 2);

        // The grid is reset before any flags are written, so the pattern below is applied to a
        // freshly reset grid rather than on top of an earlier layout.
        gridLevel.ResetGrid();

        // Rows 0 and 8 are Flyable in all nine columns, framing the two walkable blocks along that
        // axis.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable);
        // In rows 1 to 3 and 5 to 7, only columns 3 to 5 are Passable, while columns 0 to 2 and 6
        // to 8 stay Flyable. This gives two separate 3 by 3 Passable blocks.
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Flyable);
        // This is the only cell given Safe, combined with Flyable by bitwise OR. The rest of row 4
        // is Flyable, so this cell is the single link between the two Passable blocks, and it is
        // where EnemyGuardingSubDungeon spawns the guarding enemy.
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Flyable | GridFlags.Safe);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Flyable);
        // This second Passable block holds the prize: EnemyGuardingSubDungeon places its item at
        // (4,6), the block's centre. The player starting at (4,2) must therefore pass the guard at
        // (4,4) to reach it.
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Flyable);

        // The start is always (4,2), whatever _gridLevel or base.Generate supplied.
        return startPos;
    }
}
