/// <summary>
/// Puzzle setup using AdvancedPuzzleDungeon05, a human ClassTutorialFighter, and the Advanced05
/// localized name and description.
/// </summary>
public class AdvancedPuzzle05 : PuzzleBase
{
    public AdvancedPuzzle05()
    {
        dungeon = new AdvancedPuzzleDungeon05();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced05_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced05_Description");
    }
}
