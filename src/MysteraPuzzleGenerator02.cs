/// <summary>
/// Writes a fixed 7x7 map after letting the base class run: the grid is cleared, every cell is set
/// by hand, and a hard-coded entrance is returned. A ring of destructible cells surrounds the
/// interior. Row 3 is a line of cliff cells from x 1 to 5 that splits the passable interior into
/// rows 1 and 2 above and rows 4 and 5 below.
/// </summary>
public class MysteraPuzzleGenerator02 : GeneratorBase
{
    public MysteraPuzzleGenerator02()
    {
        // Must stay 7 by 7 to match the coordinates 0 to 6 set in Generate.
        xBlocks = 7;
        yBlocks = 7;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The returned position is overwritten on the next line; the cells below are written
        // through the gridLevel field, not the _gridLevel parameter.
        GridPos entrancePos = base.Generate(_gridLevel);

        // (3, 4) is in the lower band, so the player starts below the cliff row on the same side
        // as Dungeon02's altar (1, 5) and signpost (5, 5), while the boss at (3, 1) is on the far
        // side.
        entrancePos = new GridPos(3,4);

        gridLevel.ResetGrid();

        // Rows 0 and 6 and columns 0 and 6 are all destructible, which closes the map in.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Destructible);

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
        // Cliff row: Dungeon02 spawns goats on four of these five cells and leaves (3, 3) empty.
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Cliff);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Cliff);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Cliff);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Cliff);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Cliff);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Destructible);
        // With row 4 this makes ten passable cells below the cliff, the same count as rows 1 and 2
        // above it.
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Destructible);

        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Destructible);

        return entrancePos;
    }
}
