
/// <summary>
/// Puzzle that plays DraculPuzzleDungeon01 with a fixed ClassTutorialFighter and RaceHuman, using
/// the Puzzle_Dracul01 texts.
/// </summary>
public class DraculPuzzle01 : PuzzleBase
{
    public DraculPuzzle01() : base()
    {
        dungeon = new DraculPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Dracul01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Dracul01_Description");
    }
}
