/// <summary>
/// Puzzle definition pairing SokobanPuzzleDungeon07 with a fixed human fighter and a localised name
/// and description.
/// </summary>
public class SokobanPuzzle07 : PuzzleBase
{
    public SokobanPuzzle07()
    {
        dungeon = new SokobanPuzzleDungeon07();

        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Sokoban07_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban07_Description");
    }
}
