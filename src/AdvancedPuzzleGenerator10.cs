/// <summary>
/// Hand-laid 15x14 map: the boss at the top (7,1), the goat at the bottom (7,12), the player between them at (6,6).
/// </summary>
public class AdvancedPuzzleGenerator10 : LayoutGenerator
{
    static readonly string[] layout = {
        "###############",
        "######...######",
        "######.#.######",
        "####.......####",
        "####.#...#.####",
        "####.......####",
        "###.........###",
        "####.##.##.####",
        "#####.....#####",
        "#####.....#####",
        "####..#.#..####",
        "####.......####",
        "####..#.#..####",
        "###############",
    };

    public AdvancedPuzzleGenerator10() : base(layout, 6, 6)
    {
    }
}
