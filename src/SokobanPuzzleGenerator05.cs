/// <summary>
/// Sokoban room five.
/// </summary>
public class SokobanPuzzleGenerator05 : LayoutGenerator
{
    /// <summary>
    /// One string per row: a 5x6 floor with a single wall pillar at column 3, row 3.
    /// </summary>
    static readonly string[] layout = {
        "#######",
        "#.....#",
        "#.....#",
        "#..#..#",
        "#.....#",
        "#.....#",
        "#.....#",
        "#######",
    };

    public SokobanPuzzleGenerator05() : base(layout, 1, 1)
    {
    }
}
