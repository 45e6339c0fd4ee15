/// <summary>
/// Hand-laid 9x8 map: two goblin alcoves at (1,5) and (7,5) flank the boss hall on row 6.
/// </summary>
public class AdvancedPuzzleGenerator04 : LayoutGenerator
{
    static readonly string[] layout = {
        "#########",
        "###...###",
        "###.#.###",
        "#.......#",
        "#.##.##.#",
        "#...#...#",
        "#.......#",
        "#########",
    };

    public AdvancedPuzzleGenerator04() : base(layout, 4, 3)
    {
    }
}
