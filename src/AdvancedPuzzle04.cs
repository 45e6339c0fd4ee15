/// <summary>
/// Puzzle setup using AdvancedPuzzleDungeon04, a human ClassTutorialFighter, and the Advanced04
/// localized name and description.
/// </summary>
public class AdvancedPuzzle04 : PuzzleBase
{
    public AdvancedPuzzle04()
    {
        dungeon = new AdvancedPuzzleDungeon04();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced04_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced04_Description");
    }
}
