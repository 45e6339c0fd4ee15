/// <summary>
/// Hand-laid 9x9 map: rows 3 to 5 form the revealed hall, the player starts at (1,2) and the boss waits at (7,5).
/// </summary>
public class AdvancedPuzzleGenerator03 : LayoutGenerator
{
    static readonly string[] layout = {
        "#########",
        "#.......#",
        "#..#.#..#",
        "#.......#",
        "#.##.##.#",
        "#.......#",
        "##~#.#~##",
        "#.......#",
        "#########",
    };

    public AdvancedPuzzleGenerator03() : base(layout, 1, 2)
    {
    }
}
