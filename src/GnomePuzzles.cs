/// <summary>
/// Puzzle pack that lists the three gnome puzzles in order, with a localised name and description,
/// and a SoulOrbItem as its reward item.
/// </summary>
public class GnomePuzzles : PuzzleBase
{
    public GnomePuzzles()
    {
        puzzles.Add(new GnomePuzzle01());
        puzzles.Add(new GnomePuzzle02());
        puzzles.Add(new GnomePuzzle03());
        
        name = TextManager.getTextManager().GetText("Puzzle_GnomePack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GnomePack_Description");

        rewardItem = new SoulOrbItem();
    }
}
