/// <summary>
/// Sokoban room seven: a cross of corridors meeting at (2,2).
/// </summary>
public class SokobanPuzzleGenerator07 : LayoutGenerator
{
    static readonly string[] layout = {
        "##.##",
        "##.##",
        ".....",
        "##.##",
        "##.##",
    };

    public SokobanPuzzleGenerator07() : base(layout, 2, 4)
    {
    }
}
