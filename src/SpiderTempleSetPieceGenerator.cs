/// <summary>
/// A 13x13 web of corridors: a ring and two cross halls linking the eight cocoon cells, entered from the south at (6,12).
/// </summary>
public class SpiderTempleSetPieceGenerator : GeneratorBase
{
    /// <summary>
    /// One string per row, row 0 first: '#' wall, '.' floor, '~' water.
    /// </summary>
    static readonly string[] layout = {
        "#############",
        "#...........#",
        "#.#########.#",
        "#.###...###.#",
        "#...........#",
        "#.###...###.#",
        "#...........#",
        "#.###...###.#",
        "#.###...###.#",
        "#...........#",
        "#####...#####",
        "#####...#####",
        "######.######",
    };

    public SpiderTempleSetPieceGenerator()
    {
        xBlocks = 13;
        yBlocks = 13;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced, but the call is still needed to bind gridLevel.
        GridPos pos = base.Generate(_gridLevel);
        pos = new GridPos(6, 12);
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
