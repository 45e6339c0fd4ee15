/// <summary>
/// Defines the second Binlor puzzle, using the same fixed human tutorial fighter and its own
/// localized name and description.
/// </summary>
public class BinlorPuzzle02 : PuzzleBase
{
	public BinlorPuzzle02()
	{
        dungeon = new BinlorPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Binlor02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Binlor02_Description");

	}
}
