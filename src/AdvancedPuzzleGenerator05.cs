/// <summary>
/// Hand-laid 9x9 forest map: the lit upper half holds the goat and goblins, rows 5 to 7 are the dark half with the boss at (1,7).
/// </summary>
public class AdvancedPuzzleGenerator05 : LayoutGenerator
{
    static readonly string[] layout = {
        "#########",
        "#.......#",
        "#.#.#.#.#",
        "#.......#",
        "##~#.#~##",
        "#...#...#",
        "#.#...#.#",
        "#.......#",
        "#########",
    };

    public AdvancedPuzzleGenerator05() : base(layout, 4, 1)
    {
    }
}
