/// <summary>
/// Puzzle definition pairing JJPuzzleDungeon01 with a tutorial fighter human, plus localized name
/// and description.
/// </summary>
public class JJPuzzle01 : PuzzleBase
{
	public JJPuzzle01()
	{
		dungeon = new JJPuzzleDungeon01();
		classChoice = typeof(ClassTutorialFighter);
		raceChoice = typeof(RaceHuman);
		name = TextManager.getTextManager().GetText("Puzzle_JJ01_Name");
		description = TextManager.getTextManager().GetText("Puzzle_JJ01_Description");
	}
}
