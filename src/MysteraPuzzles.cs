/// <summary>
/// Bundles the three Mystera puzzles, in order, into one pack with a localized name and description
/// and a reward of 100.
/// </summary>
public class MysteraPuzzles : PuzzleBase
{
    public MysteraPuzzles()
    {
        puzzles.Add(new MysteraPuzzle01());
        puzzles.Add(new MysteraPuzzle02());
        puzzles.Add(new MysteraPuzzle03());
        name = TextManager.getTextManager().GetText("Puzzle_MysteraPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_MysteraPack_Description");
        reward = 100;
    }
}
