/// <summary>
/// The grid is 5 by 10 cells: two corridors joined at rows 1, 3 and 8, entered at (1,1).
/// </summary>
public class TutorialDungeon03Generator : GeneratorBase
{
    /// <summary>
    /// One string per row, row 0 first: '#' wall, '.' floor, '~' water.
    /// </summary>
    static readonly string[] layout = {
        "#####",
        "#...#",
        "#.#.#",
        "#...#",
        "#.#.#",
        "#.#.#",
        "#.#.#",
        "#.#.#",
        "#...#",
        "#####",
    };

    public TutorialDungeon03Generator()
    {
        xBlocks = 5;
        yBlocks = 10;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced, but the call is still needed to bind gridLevel.
        GridPos pos = base.Generate(_gridLevel);
        pos = new GridPos(1, 1);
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
