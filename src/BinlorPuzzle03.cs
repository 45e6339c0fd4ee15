/// <summary>
/// Defines the third Binlor puzzle: its dungeon, the human tutorial-fighter character and localized
/// texts.
/// </summary>
public class BinlorPuzzle03 : PuzzleBase
{ 
	public BinlorPuzzle03()
	{
        dungeon = new BinlorPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Binlor03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Binlor03_Description");
    }
}
