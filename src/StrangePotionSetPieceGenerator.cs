/// <summary>
/// A 9x9 room: a ring corridor one cell in from the edge (concealed by the set piece) around a lit chamber.
/// </summary>
public class StrangePotionSetPieceGenerator : LayoutGenerator
{
    static readonly string[] layout = {
        "#########",
        "#.......#",
        "#.##.##.#",
        "#.#...#.#",
        "#...~...#",
        "#.#...#.#",
        "#.##.##.#",
        "#.......#",
        "#########",
    };

    public StrangePotionSetPieceGenerator() : base(layout, 4, 3)
    {
    }
}
