/// <summary>
/// A 15x15 colosseum: a round arena centred on (7,7), entered through the passage (7,0)-(7,3).
/// </summary>
public class TaurogColosseumSetPieceGenerator : GeneratorBase
{
    /// <summary>
    /// One string per row, row 0 first: '#' wall, '.' floor, '~' water.
    /// </summary>
    static readonly string[] layout = {
        "#######.#######",
        "#######.#######",
        "#####.....#####",
        "###.........###",
        "###.#.....#.###",
        "##...........##",
        "##...........##",
        "##...........##",
        "##...........##",
        "##...........##",
        "###.#.....#.###",
        "###.........###",
        "#####.....#####",
        "###############",
        "###############",
    };

    public TaurogColosseumSetPieceGenerator()
    {
        xBlocks = 15;
        yBlocks = 15;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced, but the call is still needed to bind gridLevel.
        GridPos pos = base.Generate(_gridLevel);
        pos = new GridPos(7, 0);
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
