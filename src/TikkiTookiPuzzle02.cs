/// <summary>
/// Sets up the second Tikki Tooki puzzle: TTPuzzleDungeon02, a human tutorial fighter, and
/// localized name and description.
/// </summary>
public class TikkiTookiPuzzle02 : PuzzleBase
{
	public TikkiTookiPuzzle02()
	{
		dungeon = new TTPuzzleDungeon02();
		classChoice = typeof(ClassTutorialFighter);
		raceChoice = typeof(RaceHuman);
		name = TextManager.getTextManager().GetText("Puzzle_Tikki02_Name");
		description = TextManager.getTextManager().GetText("Puzzle_Tikki02_Description");
	}
}
