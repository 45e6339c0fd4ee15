/// <summary>
/// An 11x11 room for Yin and Yang on opposite corners (1,9) and (9,1); the player starts at the centre.
/// </summary>
public class YinYangGenerator : GeneratorBase
{
    /// <summary>
    /// One string per row, row 0 first: '#' wall, '.' floor, '~' water.
    /// </summary>
    static readonly string[] layout = {
        "###########",
        "#.........#",
        "#.#.....#.#",
        "#.........#",
        "#....#....#",
        "#...#.#...#",
        "#....#....#",
        "#.........#",
        "#.#.....#.#",
        "#.........#",
        "###########",
    };

    public YinYangGenerator()
    {
        xBlocks = 11;
        yBlocks = 11;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced, but the call is still needed to bind gridLevel.
        GridPos pos = base.Generate(_gridLevel);
        pos = new GridPos(5, 5);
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
