/// <summary>
/// Gathers EarthPuzzle01, 02 and 03 into one pack with a localized name and description and a
/// reward of 100.
/// </summary>
public class EarthPuzzles : PuzzleBase
{

    public EarthPuzzles()
    {
        puzzles.Add(new EarthPuzzle01());
        puzzles.Add(new EarthPuzzle02());
        puzzles.Add(new EarthPuzzle03());
        name        = TextManager.getTextManager().GetText("Puzzle_EarthPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_EarthPack_Description");
        reward      = 100;
    }

}
