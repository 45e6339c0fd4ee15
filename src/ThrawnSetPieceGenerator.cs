/*
 * Produces the hand-placed Thrawn layout on a 7 by 7 grid and returns a fixed start cell. Generate
 * calls the base, replaces its start position, resets the level, then sets a flag on each of the
 * 49 cells. The result is a Destructible outer ring with three Passable cells in the y=6 row and
 * an open interior. Four Destructible cells surround the Passable centre (3,3).
 */
using UnityEngine;

public class ThrawnSetPieceGenerator : GeneratorBase
{
	public ThrawnSetPieceGenerator()
	{
        // Must match the coordinates used in Generate, which run from 0 to 6 on each axis.
        xBlocks = 7;
        yBlocks = 7;
	}

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced on the next line by (3,6). That is one of the three Passable
        // cells in the y=6 row, and the cell whose floor ThrawnSubDungeonHandler removes and
        // restores.
        GridPos startPos = base.Generate(_gridLevel);
        startPos = new GridPos(3,6);

        // Every one of the 49 cells is assigned below, row by row from y=0 to y=6, with x from 0
        // to 6 in each row.
        gridLevel.ResetGrid();
        gridLevel.SetGridFlags(new GridPos(0,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,1), GridFlags.Passable);
        // Stays Passable; ThrawnSetPiece places the gravestone signpost and its quest trigger on
        // this cell.
        gridLevel.SetGridFlags(new GridPos(3,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,2), GridFlags.Passable);
        // (3,2), (2,3), (4,3) and (3,4) are the four Destructible cells orthogonally next to the
        // Passable centre (3,3).
        gridLevel.SetGridFlags(new GridPos(3,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5,3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(0,5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6,5), GridFlags.Destructible);
        // Row y=6 is the only border row with Passable cells: x=2, 3 and 4 are open, while x=0, 1,
        // 5 and 6 stay Destructible.
        gridLevel.SetGridFlags(new GridPos(0,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4,6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5,6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6,6), GridFlags.Destructible);

        return startPos;
    }
}
