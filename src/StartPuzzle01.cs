/// <summary>
/// Configures the first starter puzzle with TutorialPuzzleDungeon01, a human ClassTutorialFighter,
/// and a localized name and description.
/// </summary>
public class StartPuzzle01 : PuzzleBase
{
    public StartPuzzle01()
    {
        this.dungeon = new TutorialPuzzleDungeon01();

        this.classChoice = typeof(ClassTutorialFighter);
        this.raceChoice = typeof(RaceHuman);

        this.name = TextManager.getTextManager().GetText("Puzzle_Start01_Name");
        this.description = TextManager.getTextManager().GetText("Puzzle_Start01_Description");
    }
}
