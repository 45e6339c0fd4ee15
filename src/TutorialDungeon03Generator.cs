/// <summary>
/// The grid is 5 by 10 cells: two corridors joined at rows 1, 3 and 8, entered at (1,1).
/// </summary>
public class TutorialDungeon03Generator : LayoutGenerator
{
    static readonly string[] layout = {
        "#####",
        "#...#",
        "#.#.#",
        "#...#",
        "#.#.#",
        "#.#.#",
        "#.#.#",
        "#.#.#",
        "#...#",
        "#####",
    };

    public TutorialDungeon03Generator() : base(layout, 1, 1)
    {
    }
}
