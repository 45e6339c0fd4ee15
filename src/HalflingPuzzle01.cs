/// <summary>
/// Puzzle that plays HalflingPuzzleDungeon01 as a halfling fighter, with a localized name and
/// description.
/// </summary>
public class HalflingPuzzle01 : PuzzleBase
{
    public HalflingPuzzle01()
    {
        dungeon = new HalflingPuzzleDungeon01();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHalfling);
        name = TextManager.getTextManager().GetText("Puzzle_Halfling01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Halfling01_Description");
    }

}
