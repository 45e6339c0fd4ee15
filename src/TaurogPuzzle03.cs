/// <summary>
/// Puzzle pairing TaurogPuzzleDungeon03 with a human tutorial fighter, plus a localized name and
/// description.
/// </summary>
public class TaurogPuzzle03 : PuzzleBase
{
	public TaurogPuzzle03()
	{
		dungeon = new TaurogPuzzleDungeon03();
		classChoice = typeof ( ClassTutorialFighter );
		raceChoice = typeof ( RaceHuman );
		name = TextManager.getTextManager().GetText( "Puzzle_Taurog03_Name" );
		description = TextManager.getTextManager().GetText( "Puzzle_Taurog03_Description" );
	}
}
