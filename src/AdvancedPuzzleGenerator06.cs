/// <summary>
/// Hand-laid 9x10 forest map: the player starts in the open rows 6 to 8, the upper rows start concealed.
/// </summary>
public class AdvancedPuzzleGenerator06 : GeneratorBase
{
    /// <summary>
    /// One string per row, row 0 first: '#' wall, '.' floor, '~' water.
    /// </summary>
    static readonly string[] layout = {
        "#########",
        "#..#....#",
        "#.##.#..#",
        "#....#.##",
        "##.#...##",
        "#..#.#..#",
        "#..~.~..#",
        "#.......#",
        "##..#...#",
        "#########",
    };

    public AdvancedPuzzleGenerator06()
    {
        xBlocks = 9;
        yBlocks = 10;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced, but the call is still needed to bind gridLevel.
        GridPos pos = base.Generate(_gridLevel);
        pos = new GridPos(2, 7);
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
