/// <summary>
/// Hand-laid 5x9 map: a double loop of meat men, the boss at the top (2,1).
/// </summary>
public class AdvancedPuzzleGenerator07 : LayoutGenerator
{
    static readonly string[] layout = {
        "#####",
        "##.##",
        "#...#",
        "#.#.#",
        "#...#",
        "#.#.#",
        "#...#",
        "##.##",
        "#####",
    };

    public AdvancedPuzzleGenerator07() : base(layout, 2, 4)
    {
    }
}
