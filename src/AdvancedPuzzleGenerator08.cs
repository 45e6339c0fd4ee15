/// <summary>
/// Hand-laid 7x8 map: the serpents and boss wait in the concealed upper rows, the player starts at (3,7).
/// </summary>
public class AdvancedPuzzleGenerator08 : LayoutGenerator
{
    static readonly string[] layout = {
        "#..##.#",
        "#.##..#",
        "....#.#",
        "#.#.#.#",
        "#.....#",
        "##.#.##",
        "#.....#",
        "#.....#",
    };

    public AdvancedPuzzleGenerator08() : base(layout, 3, 7)
    {
    }
}
