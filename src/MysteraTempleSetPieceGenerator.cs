/// <summary>
/// A 15x13 temple: an aisle up column 7 from the entrance (7,1), past two side chapels, to the altar hall with the altar at (7,11).
/// </summary>
public class MysteraTempleSetPieceGenerator : GeneratorBase
{
    /// <summary>
    /// One string per row, row 0 first: '#' wall, '.' floor, '~' water.
    /// </summary>
    static readonly string[] layout = {
        "###############",
        "#######.#######",
        "#######.#######",
        "###...#.#...###",
        "###.........###",
        "###.........###",
        "###...#.#...###",
        "#######.#######",
        "#######.#######",
        "####.......####",
        "####.#...#.####",
        "####.......####",
        "###############",
    };

    public MysteraTempleSetPieceGenerator()
    {
        xBlocks = 15;
        yBlocks = 13;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced, but the call is still needed to bind gridLevel.
        GridPos pos = base.Generate(_gridLevel);
        pos = new GridPos(7, 1);
        // After the reset every cell is a wall; only floor and water are set below.
        gridLevel.ResetGrid();
        for (int y = 0; y < yBlocks; y++)
        {
            for (int x = 0; x < xBlocks; x++)
            {
                if (layout[y][x] == '.')
                {
                    gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Passable);
                }
                else if (layout[y][x] == '~')
                {
                    gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Water);
                }
            }
        }
        return pos;
    }
}
