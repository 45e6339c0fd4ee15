/// <summary>
/// Hand-laid 15x14 map: the boss at the top (7,1), the goat at the bottom (7,12), the player between them at (6,6).
/// </summary>
public class AdvancedPuzzleGenerator10 : GeneratorBase
{
    /// <summary>
    /// One string per row, row 0 first: '#' wall, '.' floor, '~' water.
    /// </summary>
    static readonly string[] layout = {
        "###############",
        "######...######",
        "######.#.######",
        "####.......####",
        "####.#...#.####",
        "####.......####",
        "###.........###",
        "####.##.##.####",
        "#####.....#####",
        "#####.....#####",
        "####..#.#..####",
        "####.......####",
        "####..#.#..####",
        "###############",
    };

    public AdvancedPuzzleGenerator10()
    {
        xBlocks = 15;
        yBlocks = 14;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced, but the call is still needed to bind gridLevel.
        GridPos pos = base.Generate(_gridLevel);
        pos = new GridPos(6, 6);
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
