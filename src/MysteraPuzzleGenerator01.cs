/// <summary>
/// Writes a fixed 7x7 map: it lets the base class run, then clears the grid, sets every cell's
/// flags by hand and returns a hard-coded entrance. The layout is symmetric top to bottom and left
/// to right. Rows 2 to 4 are fully passable. Rows 1 and 5 have destructible cells at x 1 and 5 and
/// flyable cells at the edges. Rows 0 and 6 are passable apart from flyable cells at x 1 and 5.
/// </summary>
public class MysteraPuzzleGenerator01 : GeneratorBase
{
    public MysteraPuzzleGenerator01()
    {
        // Seven blocks each way matches the coordinates 0 to 6 written in Generate, so the two
        // must change together.
        xBlocks = 7;
        yBlocks = 7;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // Its return value is overwritten on the next line, so only its work on the level matters;
        // the code below uses the gridLevel field, not the _gridLevel parameter.
        GridPos entrancePos = base.Generate(_gridLevel);

        // (3, 2) is in the open middle band, next to where Dungeon01 puts the altar at (3, 3) and
        // the hint at (2, 3).
        entrancePos = new GridPos(3,2);

        gridLevel.ResetGrid();

        // Row 0: the corner (0, 0) touches only the flyable cells (1, 0) and (0, 1), and (6, 0) is
        // placed the same way; Dungeon01 puts a goat at (2, 0) and a gorgon at (4, 0).
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);

        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);

        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Passable);

        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);

        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Flyable);

        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);

        return entrancePos;
    }
}
