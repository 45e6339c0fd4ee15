/// <summary>
/// Hand-laid 9x10 forest map: the player starts in the open rows 6 to 8, the upper rows start concealed.
/// </summary>
public class AdvancedPuzzleGenerator06 : LayoutGenerator
{
    static readonly string[] layout = {
        "#########",
        "#..#....#",
        "#.##.#..#",
        "#....#.##",
        "##.#...##",
        "#..#.#..#",
        "#..~.~..#",
        "#.......#",
        "##..#...#",
        "#########",
    };

    public AdvancedPuzzleGenerator06() : base(layout, 2, 7)
    {
    }
}
