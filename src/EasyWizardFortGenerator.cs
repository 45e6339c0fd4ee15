/// <summary>
/// A 20x20 fort: the walled keep fills rows 1 to 8 behind wall row 9 with its gate at (9,9)-(10,9); the player starts in the open field to the south-east.
/// </summary>
public class EasyWizardFortGenerator : LayoutGenerator
{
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

    public EasyWizardFortGenerator() : base(layout, 18, 13)
    {
    }
}
