/// <summary>
/// An 11x11 room for Yin and Yang on opposite corners (1,9) and (9,1); the player starts at the centre.
/// </summary>
public class YinYangGenerator : LayoutGenerator
{
    static readonly string[] layout = {
        "###########",
        "#.........#",
        "#.#.....#.#",
        "#.........#",
        "#....#....#",
        "#...#.#...#",
        "#....#....#",
        "#.........#",
        "#.#.....#.#",
        "#.........#",
        "###########",
    };

    public YinYangGenerator() : base(layout, 5, 5)
    {
    }
}
