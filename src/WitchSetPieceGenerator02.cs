/// <summary>
/// A 12x12 clearing with the witch's plant bed at (8..10, 7..10).
/// </summary>
public class WitchSetPieceGenerator02 : LayoutGenerator
{
    static readonly string[] layout = {
        "############",
        "#..........#",
        "#.#........#",
        "#....#....##",
        "#..........#",
        "#......#...#",
        "#.#........#",
        "#..........#",
        "#..........#",
        "#..........#",
        "#...#......#",
        "############",
    };

    public WitchSetPieceGenerator02() : base(layout, 1, 1)
    {
    }
}
