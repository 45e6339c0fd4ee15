/// <summary>
/// A hand-built 7x7 layout. The player starts at (0, 6).
/// </summary>
public class HalflingPuzzleGenerator03 : LayoutGenerator
{
    static readonly string[] layout = {
        "#######",
        "#.#...#",
        "#.#.#.#",
        "#.....#",
        "#.#.#.#",
        "#.#...#",
        ".....##",
    };

    public HalflingPuzzleGenerator03() : base(layout, 0, 6)
    {
    }
}
