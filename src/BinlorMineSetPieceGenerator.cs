/// <summary>
/// Lays out a fixed 5 by 10 mine. After the base generator runs, the grid is reset and each of its
/// 50 cells is set once by hand, mostly to Destructible rock. A few Passable or Flyable pockets are
/// sealed inside that rock, and the player starts at (2,0).
/// </summary>
public class BinlorMineSetPieceGenerator : GeneratorBase
{
    public BinlorMineSetPieceGenerator()
    {
        // These sizes bound the hand-written cells below: x from 0 to 4, y from 0 to 9.
        xBlocks = 5;
        yBlocks = 10;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base call's position is discarded. The cells below are written through the gridLevel
        // field, not the _gridLevel argument.
        GridPos playerPos = base.Generate (_gridLevel);
        playerPos = new GridPos (2, 0);

        // Clears the grid before every cell is written explicitly.
        gridLevel.ResetGrid ();

        // Rows 0 and 1 hold a two-cell passable corridor in column 2, containing the start, with
        // destructible rock on both sides.
        gridLevel.SetGridFlags (new GridPos (0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (1, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (2, 0), GridFlags.Passable);
        gridLevel.SetGridFlags (new GridPos (3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (4, 0), GridFlags.Destructible);

        gridLevel.SetGridFlags (new GridPos (0, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags (new GridPos (3, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (4, 1), GridFlags.Destructible);

        // Row 2 is solid destructible rock, closing the start corridor off from the rest of the
        // mine.
        gridLevel.SetGridFlags (new GridPos (0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (1, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (2, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (3, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (4, 2), GridFlags.Destructible);

        // Row 3 has a passable cell at (0,3) beside a flyable cell at (1,3); the rest of the row
        // is rock.
        gridLevel.SetGridFlags (new GridPos (0, 3), GridFlags.Passable);
        gridLevel.SetGridFlags (new GridPos (1, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags (new GridPos (2, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (3, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (4, 3), GridFlags.Destructible);

        // Rows 4 and 5 are solid destructible rock.
        gridLevel.SetGridFlags (new GridPos (0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (1, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (2, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (3, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (4, 4), GridFlags.Destructible);

        gridLevel.SetGridFlags (new GridPos (0, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (1, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (2, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (3, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (4, 5), GridFlags.Destructible);

        // Row 6 mirrors row 3 on the right side: flyable (3,6) beside passable (4,6).
        gridLevel.SetGridFlags (new GridPos (0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (1, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (2, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (3, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags (new GridPos (4, 6), GridFlags.Passable);

        // Row 7 is solid rock separating the row 6 pocket from the row 8 cell.
        gridLevel.SetGridFlags (new GridPos (0, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (1, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (2, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (3, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (4, 7), GridFlags.Destructible);

        // Row 8 has a lone passable cell at (2,8); row 9 below it is solid rock.
        gridLevel.SetGridFlags (new GridPos (0, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (1, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags (new GridPos (3, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (4, 8), GridFlags.Destructible);

        gridLevel.SetGridFlags (new GridPos (0, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (1, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (2, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (3, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags (new GridPos (4, 9), GridFlags.Destructible);
        // The returned start (2,0) is one of the passable cells set above.
        return playerPos;
    }
}
