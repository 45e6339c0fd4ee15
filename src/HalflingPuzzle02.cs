/// <summary>
/// Puzzle that plays HalflingPuzzleDungeon02 as a halfling fighter, with a localized name and
/// description.
/// </summary>
public class HalflingPuzzle02 : PuzzleBase
{
    public HalflingPuzzle02()
    {
        dungeon = new HalflingPuzzleDungeon02();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHalfling);
        name = TextManager.getTextManager().GetText("Puzzle_Halfling02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Halfling02_Description");
    }
}
