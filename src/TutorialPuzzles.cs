/// <summary>
/// Tutorial puzzle pack listing four puzzles in order 01 to 04, with a name and description looked
/// up through TextManager and a reward of 0.
/// </summary>
public class TutorialPuzzles:PuzzleBase
{
	public TutorialPuzzles () 
	{
		puzzles.Add(new TutorialPuzzle01());
		puzzles.Add(new TutorialPuzzle02());
		puzzles.Add(new TutorialPuzzle03());
		puzzles.Add(new TutorialPuzzle04());
		
		name = TextManager.getTextManager().GetText("Puzzle_TutorialPack_Name");;
		description = TextManager.getTextManager().GetText("Puzzle_TutorialPack_Description");;
		reward = 0;
	}
}
