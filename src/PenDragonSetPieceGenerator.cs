/// <summary>
/// Lays out a fixed 10 by 10 level. After a reset, it gives each of the 100 cells one flag, row by
/// row from y = 0 to y = 9. The result is a Destructible border, a ring of Flyable cells inside it
/// and a Passable pocket in the middle. It returns the fixed position (5, 6), which lies inside
/// that pocket.
/// </summary>
public class PenDragonSetPieceGenerator : GeneratorBase
{
    public PenDragonSetPieceGenerator()
    {
        // The size is fixed at 10 by 10, so every coordinate set in Generate runs from 0 to 9.
        xBlocks = 10;
        yBlocks = 10;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base generator still runs, but the position it returns is replaced with the fixed
        // one below.
        GridPos result = base.Generate(_gridLevel);

        // (5, 6) is set Passable further down, so the returned position is inside the open pocket.
        result = new GridPos(5, 6);

        // The reset comes before any flag is assigned, so the per-cell calls below define the
        // whole layout.
        gridLevel.ResetGrid();

        // Row y = 0: all ten cells are Destructible, forming the bottom edge.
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
        // Row y = 1: x 0 to 1 and 7 to 9 are Destructible; x 2 to 6 are Flyable.
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Destructible);
        // Row y = 2: x 0 and 7 to 9 are Destructible; x 1, 2 and 6 are Flyable; x 3 to 5 are
        // Passable, the narrow bottom of the pocket.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Destructible);
        // Row y = 3: x 0, 8 and 9 are Destructible; x 1, 6 and 7 are Flyable; x 2 to 5 are
        // Passable.
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Destructible);
        // Row y = 4: x 0, 8 and 9 are Destructible; x 1 and 7 are Flyable; x 2 to 6 are Passable.
        // The dragon's spawn at (4, 4) falls here.
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Destructible);
        // Row y = 5 repeats row 4, so the pocket is widest here: five Passable cells from x 2 to
        // 6.
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Destructible);
        // Row y = 6: x 0, 8 and 9 are Destructible; x 1, 2 and 7 are Flyable; x 3 to 6 are
        // Passable, including the returned (5, 6).
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Destructible);
        // Row y = 7: x 0, 1, 8 and 9 are Destructible; x 2, 3 and 7 are Flyable; x 4 to 6 are
        // Passable, the top of the pocket.
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Destructible);
        // Row y = 8: x 0 to 2 and 8 to 9 are Destructible; x 3 to 7 are Flyable, closing the ring
        // above the pocket.
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Destructible);
        // Row y = 9: all ten cells are Destructible, forming the top edge.
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Destructible);

        // The returned position is always (5, 6), whatever the base generator produced.
        return result;
    }
    

}
