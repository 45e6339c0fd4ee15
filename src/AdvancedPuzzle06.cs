/// <summary>
/// Puzzle setup using AdvancedPuzzleDungeon06, a human ClassTutorialFighter, and the Advanced06
/// localized name and description.
/// </summary>
public class AdvancedPuzzle06 : PuzzleBase
{
    public AdvancedPuzzle06()
    {
        dungeon = new AdvancedPuzzleDungeon06();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced06_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced06_Description");
    }
}
