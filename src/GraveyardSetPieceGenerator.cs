/// <summary>
/// A 12x13 walled graveyard, its grave stones standing as single walls among the paths.
/// </summary>
public class GraveyardSetPieceGenerator : LayoutGenerator
{
    static readonly string[] layout = {
        "############",
        "#..........#",
        "#.#.#..#.#.#",
        "#..........#",
        "#..........#",
        "#.#.#...##.#",
        "#..........#",
        "#.#..#..#..#",
        "#..........#",
        "#.#........#",
        "#....#.#..##",
        "#.......#..#",
        "############",
    };

    public GraveyardSetPieceGenerator() : base(layout, 1, 6)
    {
    }
}
