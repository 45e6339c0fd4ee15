/// <summary>
/// A 15x15 colosseum: a round arena centred on (7,7), entered through the passage (7,0)-(7,3).
/// </summary>
public class TaurogColosseumSetPieceGenerator : LayoutGenerator
{
    static readonly string[] layout = {
        "#######.#######",
        "#######.#######",
        "#####.....#####",
        "###.........###",
        "###.#.....#.###",
        "##...........##",
        "##...........##",
        "##...........##",
        "##...........##",
        "##...........##",
        "###.#.....#.###",
        "###.........###",
        "#####.....#####",
        "###############",
        "###############",
    };

    public TaurogColosseumSetPieceGenerator() : base(layout, 7, 0)
    {
    }
}
