/// <summary>
/// Configures the fourth starter puzzle with TutorialPuzzleDungeon04, a human ClassWizard, and a
/// localized name and description.
/// </summary>
public class StartPuzzle04 : PuzzleBase
{
    public StartPuzzle04()
    {
        this.dungeon = new TutorialPuzzleDungeon04();

        this.classChoice = typeof(ClassWizard);
        this.raceChoice = typeof(RaceHuman);
        this.name = TextManager.getTextManager().GetText("Puzzle_Start04_Name");
        this.description = TextManager.getTextManager().GetText("Puzzle_Start04_Description");
    }
}
