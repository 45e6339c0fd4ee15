/// <summary>
/// A 13x13 web of corridors: a ring and two cross halls linking the eight cocoon cells, entered from the south at (6,12).
/// </summary>
public class SpiderTempleSetPieceGenerator : LayoutGenerator
{
    static readonly string[] layout = {
        "#############",
        "#...........#",
        "#.#########.#",
        "#.###...###.#",
        "#...........#",
        "#.###...###.#",
        "#...........#",
        "#.###...###.#",
        "#.###...###.#",
        "#...........#",
        "#####...#####",
        "#####...#####",
        "######.######",
    };

    public SpiderTempleSetPieceGenerator() : base(layout, 6, 12)
    {
    }
}
