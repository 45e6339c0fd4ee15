/// <summary>
/// Hand-laid 12x13 map: the central column x = 7 links the wraiths, dragon spawn and boss; rows 8 and below start concealed.
/// </summary>
public class AdvancedPuzzleGenerator09 : GeneratorBase
{
    /// <summary>
    /// One string per row, row 0 first: '#' wall, '.' floor, '~' water.
    /// </summary>
    static readonly string[] layout = {
        "############",
        "#.......####",
        "#.##.#.....#",
        "#.#....#.#.#",
        "#....#.....#",
        "###.##.###.#",
        "#.....~....#",
        "#.#.#....#.#",
        "#.####.##.##",
        "#...~#.#...#",
        "#...#......#",
        "#.....#..#.#",
        "############",
    };

    public AdvancedPuzzleGenerator09()
    {
        xBlocks = 12;
        yBlocks = 13;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced, but the call is still needed to bind gridLevel.
        GridPos pos = base.Generate(_gridLevel);
        pos = new GridPos(3, 9);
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
