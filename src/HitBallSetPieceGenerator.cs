
/// <summary>
/// Lays out a fixed 7-by-10 grid by hand instead of using a generated one. Generate still runs the
/// base generation, then replaces its entrance with (5, 8), resets the grid and sets a flag on
/// every cell. Rows 0 and 6, and columns 0 and 6 of rows 1 to 5, are Flyable, which surrounds a
/// 5-by-5 Passable area. Rows 7 to 9 form a second Passable pocket surrounded by Destructible
/// cells.
/// </summary>
public class HitBallSetPieceGenerator : GeneratorBase
{
    public HitBallSetPieceGenerator()
    {
        // These sizes match the coordinates 0 to 6 by 0 to 9 set in Generate. Changing them means
        // editing every row below.
        xBlocks = 7;
        yBlocks = 10;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The returned entrance is overwritten on the next line, so only the call itself matters.
        GridPos entrance = base.Generate(_gridLevel);

        // Cell (5, 8) is Passable in row 8, inside the lower pocket.
        entrance = new GridPos(5, 8);
        gridLevel.ResetGrid();

        // Row 0 is Flyable across all seven columns.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Flyable);

        // Rows 1 to 5 share one pattern: Flyable at columns 0 and 6, Passable in columns 1 to 5.
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Flyable);

        // Row 6 is all Flyable, so no Passable cell joins the upper area to rows 7 to 9.
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Flyable);

        // Row 7 opens only columns 2 to 4. Columns 0, 1, 5 and 6 are Destructible.
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Destructible);

        // Row 8 holds both the entrance (5, 8) and the HitballManager spawn cell (1, 8). Both are
        // Passable, with a Destructible cell at each end.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);

        // Row 9 is Destructible across all columns, closing the pocket.
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Destructible);

        // Returns the fixed entrance rather than the base result.
        return entrance;
    }
}
