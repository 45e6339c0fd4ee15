/// <summary>
/// A 17x17 grid whose floor fills all but the outer wall, with four pillars around the centre (8,8);
/// TowerDungeon01 places its 15 gold, its items, enemies and three stairs on it.
/// </summary>
public class TowerSetPieceGenerator : LayoutGenerator
{
    static readonly string[] layout = {
        "#################",
        "#...............#",
        "#...............#",
        "#...............#",
        "#...............#",
        "#...............#",
        "#...............#",
        "#......#.#......#",
        "#...............#",
        "#......#.#......#",
        "#...............#",
        "#...............#",
        "#...............#",
        "#...............#",
        "#...............#",
        "#...............#",
        "#################",
    };

    public TowerSetPieceGenerator() : base(layout, 8, 8)
    {
    }
}
