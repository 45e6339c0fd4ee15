/// <summary>
/// Puzzle pairing TaurogPuzzleDungeon02 with a human tutorial fighter, plus a localized name and
/// description.
/// </summary>
public class TaurogPuzzle02 : PuzzleBase
{
	public TaurogPuzzle02()
	{
		dungeon = new TaurogPuzzleDungeon02();
		classChoice = typeof ( ClassTutorialFighter );
		raceChoice = typeof ( RaceHuman );
		name = TextManager.getTextManager().GetText( "Puzzle_Taurog02_Name" );
		description = TextManager.getTextManager().GetText( "Puzzle_Taurog02_Description" );
	}
}
