/// <summary>
/// Puzzle pairing TaurogPuzzleDungeon01 with a human tutorial fighter, plus a localized name and
/// description.
/// </summary>
public class TaurogPuzzle01 : PuzzleBase
{

	public TaurogPuzzle01()
	{
		dungeon = new TaurogPuzzleDungeon01();
		classChoice = typeof ( ClassTutorialFighter );
		raceChoice = typeof ( RaceHuman );
		name = TextManager.getTextManager().GetText( "Puzzle_Taurog01_Name" );
		description = TextManager.getTextManager().GetText( "Puzzle_Taurog01_Description" );
	}
}
