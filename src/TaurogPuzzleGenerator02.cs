/*
 * Builds a fixed 7 by 7 puzzle room and returns a fixed spawn cell. Generate runs the base
 * generator, resets the grid, then writes flags into all 49 cells row by row and returns (3,4).
 * The result is a destructible ring around an open, rounded interior, and the middle cell of each
 * side also blocks movement: (3,0), (0,3), (6,3) and (3,6).
 */
using UnityEngine;

public class TaurogPuzzleGenerator02 : GeneratorBase
{

    /// <summary>
    /// The layout below writes x and y from 0 to 6, so these sizes and the hand-written rows must
    /// change together, or some cells are never given flags.
    /// </summary>
    public TaurogPuzzleGenerator02() : base()
    {
        this.xBlocks = 7;
        this.yBlocks = 7;    
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // base.Generate runs for its effects only; its returned cell is replaced on the next line,
        // so the spawn is always (3,4).
        GridPos spawn = base.Generate(_gridLevel);

        // (3,4) is set Passable below and lies one row under the middle row of the open interior.
        spawn = new GridPos(3, 4);

        // Reset comes before the flag calls so the layout is written onto a reset grid; these
        // calls use the inherited gridLevel field, not the _gridLevel parameter.
        gridLevel.ResetGrid();

        // Row y = 0 is all destructible, and (3,0) ORs in BlockMovement so that one cell holds
        // both flags.
        gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible | GridFlags.BlockMovement);
        gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Destructible);

        // Rows 1 and 5 open only x = 2 to 4 and keep two destructible cells at each end, which
        // rounds off the interior's corners.
        gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Destructible);

        // In the middle row both end cells block movement as well, matching the middle cells of
        // the top and bottom rows.
        gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible | GridFlags.BlockMovement);
        gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Destructible | GridFlags.BlockMovement);

        gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Destructible | GridFlags.BlockMovement);
        gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Destructible);

        return spawn;
    }
}
