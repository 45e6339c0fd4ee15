/// <summary>
/// Same setup as the first JJ puzzle, but it builds JJPuzzleDungeon02 and uses its own localized
/// name and description.
/// </summary>
public class JJPuzzle02 : PuzzleBase
{
	public JJPuzzle02()
	{
		dungeon = new JJPuzzleDungeon02();
		classChoice = typeof(ClassTutorialFighter);
		raceChoice = typeof(RaceHuman);
		name = TextManager.getTextManager().GetText("Puzzle_JJ02_Name");
		description = TextManager.getTextManager().GetText("Puzzle_JJ02_Description");
	}
}
