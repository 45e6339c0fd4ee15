/// <summary>
/// Sokoban room six.
/// </summary>
public class SokobanPuzzleGenerator06 : LayoutGenerator
{
    /// <summary>
    /// One string per row: a 6x5 floor whose bottom row has wall cells at columns 2 and 5.
    /// </summary>
    static readonly string[] layout = {
        "########",
        "#......#",
        "#......#",
        "#......#",
        "#......#",
        "#.#..#.#",
        "########",
    };

    public SokobanPuzzleGenerator06() : base(layout, 1, 1)
    {
    }
}
