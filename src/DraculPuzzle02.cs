
/// <summary>
/// Puzzle that plays DraculPuzzleDungeon02 with a fixed ClassTutorialFighter and RaceHuman, using
/// the Puzzle_Dracul02 texts.
/// </summary>
public class DraculPuzzle02 : PuzzleBase
{
    public DraculPuzzle02() : base()
    {
        dungeon = new DraculPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Dracul02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Dracul02_Description");
    }
}
