/// <summary>
/// Configures the fifth starter puzzle with TutorialPuzzleDungeon05, a human ClassFighter, and a
/// localized name and description.
/// </summary>
public class StartPuzzle05 : PuzzleBase
{
    public StartPuzzle05()
    {
        this.dungeon = new TutorialPuzzleDungeon05();

        this.classChoice = typeof(ClassFighter);
        this.raceChoice = typeof(RaceHuman);
        this.name = TextManager.getTextManager().GetText("Puzzle_Start05_Name");
        this.description = TextManager.getTextManager().GetText("Puzzle_Start05_Description");
    }
}
