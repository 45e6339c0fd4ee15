/// <summary>
/// Sets up the third Tikki Tooki puzzle: TTPuzzleDungeon03, a human tutorial fighter, and localized
/// name and description.
/// </summary>
public class TikkiTookiPuzzle03 : PuzzleBase
{
	public TikkiTookiPuzzle03()
	{
		dungeon = new TTPuzzleDungeon03();
		classChoice = typeof(ClassTutorialFighter);
		raceChoice = typeof(RaceHuman);
		name = TextManager.getTextManager().GetText("Puzzle_Tikki03_Name");
		description = TextManager.getTextManager().GetText("Puzzle_Tikki03_Description");
	}
}
