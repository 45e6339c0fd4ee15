/// <summary>
/// A 15x15 open cave with a 3x3 clearing at (6..8, 2..4).
/// </summary>
public class NewWorldSetPieceGenerator : LayoutGenerator
{
    /// <summary>
    /// Fifteen rows of fifteen characters each, with '#' along every border row and column.
    /// </summary>
    static readonly string[] layout = {
        "###############",
        "#.............#",
        "#.........#...#",
        "#..##.........#",
        "#..#..........#",
        "#.............#",
        "#..........#..#",
        "#.....#.#.....#",
        "#.#...........#",
        "#........#..#.#",
        "#...#.........#",
        "#.............#",
        "#.........#...#",
        "#.............#",
        "###############",
    };

    /// <summary>
    /// The start position, column 7 of row 12, falls on a '.' cell.
    /// </summary>
    public NewWorldSetPieceGenerator() : base(layout, 7, 12)
    {
    }
}
