/// <summary>
/// Puzzle definition pairing SokobanPuzzleDungeon02 with a fixed human fighter and a localised name
/// and description.
/// </summary>
public class SokobanPuzzle02 : PuzzleBase
{
    public SokobanPuzzle02()
    {
        dungeon = new SokobanPuzzleDungeon02();

        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Sokoban02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban02_Description");
    }
}
