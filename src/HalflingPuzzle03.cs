/// <summary>
/// Puzzle that plays HalflingPuzzleDungeon03 as a halfling fighter, with a localized name and
/// description.
/// </summary>
public class HalflingPuzzle03 : PuzzleBase
{
    public HalflingPuzzle03()
    {
        dungeon = new HalflingPuzzleDungeon03();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHalfling);
        name = TextManager.getTextManager().GetText("Puzzle_Halfling03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Halfling03_Description");
    }

}
