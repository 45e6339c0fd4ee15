/// <summary>
/// Sokoban room one: the guardian sits in the pocket at (5,0).
/// </summary>
public class SokobanPuzzleGenerator01 : LayoutGenerator
{
    static readonly string[] layout = {
        "#####.#",
        "#...#.#",
        "#.....#",
        "#..#..#",
        "#.....#",
        "#.....#",
        "#######",
    };

    public SokobanPuzzleGenerator01() : base(layout, 1, 3)
    {
    }
}
