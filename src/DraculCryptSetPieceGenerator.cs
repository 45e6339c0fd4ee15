/// <summary>
/// Builds a fixed 11 by 11 crypt layout and ignores any randomness from the base generator. A ring
/// of Destructible cells surrounds the interior. The interior is Passable apart from four 2 by 2
/// Flyable blocks near the corners. The layout is mirror-symmetric both left-right (x and 10 - x)
/// and top-bottom (y and 10 - y). Generate returns the fixed cell (5, 1).
/// </summary>
public class DraculCryptSetPieceGenerator : GeneratorBase
{
    public DraculCryptSetPieceGenerator() : base()
    {
        // These block counts match the coordinates 0 to 10 used in Generate, so every cell of the
        // grid is written below.
        xBlocks = 11;
        yBlocks = 11;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // Runs the base generation first and then discards its return value. Everything after this
        // writes through the gridLevel field, not the _gridLevel parameter, so it works on
        // whatever level base.Generate leaves in that field.
        GridPos retVal = base.Generate(_gridLevel);

        // The returned position is always (5, 1): the middle column of the first interior row, a
        // cell that is set Passable below.
        retVal = new GridPos(5, 1);

        // Resets the grid after base.Generate and before any flags are set, so the flags below go
        // onto a reset grid and not onto the base output.
        gridLevel.ResetGrid();

        // Row 0 is the top wall: all eleven cells are Destructible.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Destructible);

        // Row 1 is fully open between the side walls at x = 0 and x = 10, which are Destructible
        // in every row from 0 to 10. It holds the returned cell (5, 1).
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Destructible);

        // Rows 2 and 3 place Flyable blocks at x = 2 to 3 and x = 7 to 8. This leaves walking
        // corridors at x = 1, x = 4 to 6 and x = 9. Rows 7 and 8 repeat the same pattern as the
        // mirror image.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Destructible);

        // Same pattern as row 2, which completes the two upper 2 by 2 Flyable blocks.
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Destructible);

        // Rows 4, 5 and 6 form a fully passable middle band that joins the left, centre and right
        // corridors.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Destructible);

        // Centre row of the band; cell (5, 5) is the middle of the grid.
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Destructible);

        // Last row of the middle band, mirroring row 4.
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Destructible);

        // Lower Flyable blocks begin here, mirroring row 3 across the centre row.
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Destructible);

        // Mirrors row 2 and completes the lower 2 by 2 Flyable blocks.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Destructible);

        // Fully passable, mirroring row 1.
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Destructible);

        // Row 10 is the bottom wall: all eleven cells are Destructible, mirroring row 0.
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Destructible);

        // Returns (5, 1), not the base result.
        return retVal;
    }
}
