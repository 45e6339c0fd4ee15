/// <summary>
/// Configures the second starter puzzle with TutorialPuzzleDungeon02, a human ClassPriest, and a
/// localized name and description.
/// </summary>
public class StartPuzzle02 : PuzzleBase
{
    public StartPuzzle02()
    {
        this.dungeon = new TutorialPuzzleDungeon02();

        this.classChoice = typeof(ClassPriest);
        this.raceChoice = typeof(RaceHuman);
        this.name = TextManager.getTextManager().GetText("Puzzle_Start02_Name");
        this.description = TextManager.getTextManager().GetText("Puzzle_Start02_Description");
    }
}
