/// <summary>
/// Hand-laid 7x8 map: the serpents and boss wait in the concealed upper rows, the player starts at (3,7).
/// </summary>
public class AdvancedPuzzleGenerator08 : GeneratorBase
{
    /// <summary>
    /// One string per row, row 0 first: '#' wall, '.' floor, '~' water.
    /// </summary>
    static readonly string[] layout = {
        "#..##.#",
        "#.##..#",
        "....#.#",
        "#.#.#.#",
        "#.....#",
        "##.#.##",
        "#.....#",
        "#.....#",
    };

    public AdvancedPuzzleGenerator08()
    {
        xBlocks = 7;
        yBlocks = 8;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced, but the call is still needed to bind gridLevel.
        GridPos pos = base.Generate(_gridLevel);
        pos = new GridPos(3, 7);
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
