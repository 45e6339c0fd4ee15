/*
 * Lays out a fixed 7x7 room: a ring of destructible cells around a 5x5 interior. The interior is
 * passable except for two flyable cells in row 5, and the start is always (3,1). The base
 * generator still runs first, but its start position is discarded and the grid is reset before the
 * layout is written cell by cell.
 */
using UnityEngine;

public class NagaCommanderSetPieceGenerator : GeneratorBase
{
  public NagaCommanderSetPieceGenerator()
    : base()
  {
    // 7x7 gives 49 cells: 24 border cells and a 25-cell interior.
    xBlocks = 7;
    yBlocks = 7;
  }

  public override GridPos Generate(GridLevel _gridLevel)
  {
    // Called before the layout is written. The code below works on the inherited gridLevel field,
    // not on the _gridLevel parameter.
    GridPos startPos = base.Generate(_gridLevel);

    // The base result is overwritten. (3,1) is an interior cell in row y=1, just inside the
    // all-destructible row y=0.
    startPos = new GridPos(3, 1);

    // The grid is reset first, and then each of the 49 cells gets exactly one SetGridFlags call
    // below.
    gridLevel.ResetGrid();

    // Row y=0 is all destructible and forms one side of the border ring.
    gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);

    // Rows 1 to 4 share one pattern: destructible at x=0 and x=6, and passable from x=1 to x=5.
    gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Destructible);

    gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Destructible);

    gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);

    gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);

    // Row 5 holds the commander's spawn cell (3,5) as passable. The cells beside it, (2,5) and
    // (4,5), are flyable instead, so the interior has 23 passable and 2 flyable cells.
    gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Flyable);
    gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Flyable);
    gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
    gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);

    // Row y=6 closes the ring and is all destructible.
    gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
    gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);

    // This is always (3,1), whatever the base generator returned.
    return startPos;
  }
}
