/// <summary>
/// A 16x15 witch's clearing with her garden in the corner (9..14, 1..4).
/// </summary>
public class WitchSetPieceGenerator : LayoutGenerator
{
    /// <summary>
    /// Fifteen rows of sixteen characters give the 16x15 size. Every row starts and ends with '#',
    /// and the first and last rows are all '#'.
    /// </summary>
    static readonly string[] layout = {
        "################",
        "#..............#",
        "#..............#",
        "#..#...........#",
        "#.......#......#",
        "#.......#......#",
        "#..............#",
        "#...#.......#..#",
        "#..............#",
        "#.....#......#.#",
        "#..............#",
        "#.#............#",
        "#.............##",
        "#..#...........#",
        "################",
    };

    /// <summary>
    /// The cell at (1, 7) is '.' whether it is read as column then row or as row then column.
    /// </summary>
    public WitchSetPieceGenerator() : base(layout, 1, 7)
    {
    }
}
