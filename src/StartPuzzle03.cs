/// <summary>
/// Configures the third starter puzzle with TutorialPuzzleDungeon03, a human ClassThief, and a
/// localized name and description.
/// </summary>
public class StartPuzzle03 : PuzzleBase
{
    public StartPuzzle03()
    {
        this.dungeon = new TutorialPuzzleDungeon03();

        this.classChoice = typeof(ClassThief);
        this.raceChoice = typeof(RaceHuman);

        this.name = TextManager.getTextManager().GetText("Puzzle_Start03_Name");
        this.description = TextManager.getTextManager().GetText("Puzzle_Start03_Description");
    }
}
