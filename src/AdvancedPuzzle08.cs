/// <summary>
/// Puzzle setup using AdvancedPuzzleDungeon08, a human ClassTutorialFighter, and the Advanced08
/// localized name and description.
/// </summary>
public class AdvancedPuzzle08 : PuzzleBase
{
    public AdvancedPuzzle08()
    {
        dungeon = new AdvancedPuzzleDungeon08();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced08_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced08_Description");
    }
}
