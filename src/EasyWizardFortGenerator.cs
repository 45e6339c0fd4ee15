/// <summary>
/// A 20x20 fort: the walled keep fills rows 1 to 8 behind wall row 9 with its gate at (9,9)-(10,9); the player starts in the open field to the south-east.
/// </summary>
public class EasyWizardFortGenerator : GeneratorBase
{
    /// <summary>
    /// One string per row, row 0 first: '#' wall, '.' floor, '~' water.
    /// </summary>
    static readonly string[] layout = {
        "####################",
        "#...#...#..#...#...#",
        "#...#...#..#...#...#",
        "#...#...#..#...#...#",
        "#..................#",
        "#..................#",
        "#...#...#..#...#...#",
        "#...#...#..#...#...#",
        "#...#...#..#...#...#",
        "#########..#########",
        "....................",
        ".............#......",
        "......#.........#...",
        "...#................",
        "............#.......",
        "....................",
        "......#.............",
        "...............#....",
        "..#.................",
        "....................",
    };

    public EasyWizardFortGenerator()
    {
        xBlocks = 20;
        yBlocks = 20;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        // The base result is replaced, but the call is still needed to bind gridLevel.
        GridPos pos = base.Generate(_gridLevel);
        pos = new GridPos(18, 13);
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
