/// <summary>
/// Puzzle setup using AdvancedPuzzleDungeon01, a human ClassTutorialFighter, and the Advanced01
/// localized name and description.
/// </summary>
public class AdvancedPuzzle01 : PuzzleBase
{
    public AdvancedPuzzle01()
    {
        dungeon = new AdvancedPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced01_Description");
    }
}
