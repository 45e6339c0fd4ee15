/// <summary>
/// Sokoban room three: the guardian sits in the pocket at (3,0).
/// </summary>
public class SokobanPuzzleGenerator03 : LayoutGenerator
{
    static readonly string[] layout = {
        "###.#",
        "#...#",
        "#.#.#",
        "#...#",
        "#...#",
        "#####",
    };

    public SokobanPuzzleGenerator03() : base(layout, 2, 3)
    {
    }
}
