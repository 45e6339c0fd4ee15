/*
 * Lays out a fixed 8 by 3 grid and returns (7, 0) as its exit. Row 2 is a Passable corridor from
 * column 0 to 6. Row 1 alternates, with Passable cells at columns 0, 2, 4 and 6 between
 * Destructible ones. Row 0 is Destructible apart from columns 6 and 7, so (6, 1) is the only
 * Passable link from the corridor up to the exit.
 */
using UnityEngine;

public class KennelSetPieceGenerator : GeneratorBase
{
    public KennelSetPieceGenerator()
    {
        xBlocks = 8;
        yBlocks = 3;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The code below works on the inherited gridLevel field, and the position returned by the
        // base call is overwritten on the next line.
        GridPos transitionPos = base.Generate(_gridLevel);

        // (7, 0) lies at the end of the route (6, 2) to (6, 1) to (6, 0) to (7, 0).
        transitionPos = new GridPos(7, 0);

        gridLevel.ResetGrid();
        // Setting Destructible/Passable
        gridLevel.SetGridFlags(new GridPos(0, 0), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(1, 0), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(2, 0), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(3, 0), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(4, 0), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(5, 0), (GridFlags.Destructible));
        // Only columns 6 and 7 of row 0 are Passable; they hold the exit.
        gridLevel.SetGridFlags(new GridPos(6, 0), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(7, 0), (GridFlags.Passable));
        // In row 1 the even columns are Passable and the odd ones Destructible, giving one-cell
        // openings above the corridor; the set piece puts its pickups, Zombie and a signpost in
        // these.
        gridLevel.SetGridFlags(new GridPos(0, 1), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(1, 1), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(2, 1), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(3, 1), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(4, 1), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(5, 1), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(6, 1), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(7, 1), (GridFlags.Destructible));
        gridLevel.SetGridFlags(new GridPos(0, 2), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(1, 2), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(2, 2), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(3, 2), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(4, 2), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(5, 2), (GridFlags.Passable));
        gridLevel.SetGridFlags(new GridPos(6, 2), (GridFlags.Passable));
        // The corridor stops at column 6; (7, 2) is Destructible.
        gridLevel.SetGridFlags(new GridPos(7, 2), (GridFlags.Destructible));

        return transitionPos;
    }
}
