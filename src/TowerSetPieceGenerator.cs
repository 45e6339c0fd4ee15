/// <summary>
/// A 17x17 grid holding the round tower floor centred on (8,8), four pillars around the centre.
/// </summary>
public class TowerSetPieceGenerator : LayoutGenerator
{
    static readonly string[] layout = {
        "#################",
        "#################",
        "#################",
        "#################",
        "#######...#######",
        "######.....######",
        "#####.......#####",
        "####...#.#...####",
        "####.........####",
        "####...#.#...####",
        "#####.......#####",
        "######.....######",
        "#######...#######",
        "#################",
        "#################",
        "#################",
        "#################",
    };

    public TowerSetPieceGenerator() : base(layout, 8, 8)
    {
    }
}
