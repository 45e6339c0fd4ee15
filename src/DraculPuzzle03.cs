
/// <summary>
/// Puzzle that plays DraculPuzzleDungeon03 with a fixed ClassTutorialFighter and RaceHuman, using
/// the Puzzle_Dracul03 texts.
/// </summary>
public class DraculPuzzle03 : PuzzleBase
{
    public DraculPuzzle03() : base()
    {
        dungeon = new DraculPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Dracul03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Dracul03_Description");
    }
}
