/// <summary>
/// Hand-laid 12x13 map: the central column x = 7 links the wraiths, dragon spawn and boss; rows 8 and below start concealed.
/// </summary>
public class AdvancedPuzzleGenerator09 : LayoutGenerator
{
    static readonly string[] layout = {
        "############",
        "#.......####",
        "#.##.#.....#",
        "#.#....#.#.#",
        "#....#.....#",
        "###.##.###.#",
        "#.....~....#",
        "#.#.#....#.#",
        "#.####.##.##",
        "#...~#.#...#",
        "#...#......#",
        "#.....#..#.#",
        "############",
    };

    public AdvancedPuzzleGenerator09() : base(layout, 3, 9)
    {
    }
}
