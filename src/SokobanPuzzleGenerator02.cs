/// <summary>
/// Sokoban room two: a 4x4 hall.
/// </summary>
public class SokobanPuzzleGenerator02 : LayoutGenerator
{
    static readonly string[] layout = {
        "######",
        "#...##",
        "#....#",
        "#....#",
        "#....#",
        "######",
    };

    public SokobanPuzzleGenerator02() : base(layout, 1, 4)
    {
    }
}
