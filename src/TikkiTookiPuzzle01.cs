/// <summary>
/// Sets up the first Tikki Tooki puzzle: TTPuzzleDungeon01, a human tutorial fighter, and localized
/// name and description.
/// </summary>
public class TikkiTookiPuzzle01 : PuzzleBase
{
	public TikkiTookiPuzzle01()
    {
        dungeon = new TTPuzzleDungeon01();
		classChoice = typeof(ClassTutorialFighter);
		raceChoice = typeof(RaceHuman);
		name = TextManager.getTextManager().GetText("Puzzle_Tikki01_Name");
		description = TextManager.getTextManager().GetText("Puzzle_Tikki01_Description");
    }
}
