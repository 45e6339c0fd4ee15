/// <summary>
/// Sokoban room four.
/// </summary>
public class SokobanPuzzleGenerator04 : LayoutGenerator
{
    /// <summary>
    /// One string per row; rows 1 and 3 close a cell early on the east side.
    /// </summary>
    static readonly string[] layout = {
        "#######",
        "#....##",
        "#.....#",
        "#....##",
        "#.....#",
        "#######",
    };

    public SokobanPuzzleGenerator04() : base(layout, 1, 4)
    {
    }
}
