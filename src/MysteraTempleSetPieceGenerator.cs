/// <summary>
/// A 15x13 temple: an aisle up column 7 from the entrance (7,1), past two side chapels, to the altar hall with the altar at (7,11).
/// </summary>
public class MysteraTempleSetPieceGenerator : LayoutGenerator
{
    static readonly string[] layout = {
        "###############",
        "#######.#######",
        "#######.#######",
        "###...#.#...###",
        "###.........###",
        "###.........###",
        "###...#.#...###",
        "#######.#######",
        "#######.#######",
        "####.......####",
        "####.#...#.####",
        "####.......####",
        "###############",
    };

    public MysteraTempleSetPieceGenerator() : base(layout, 7, 1)
    {
    }
}
