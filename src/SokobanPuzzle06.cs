/// <summary>
/// Puzzle definition pairing SokobanPuzzleDungeon06 with a fixed human fighter and a localised name
/// and description.
/// </summary>
public class SokobanPuzzle06 : PuzzleBase
{
    public SokobanPuzzle06()
    {
        dungeon = new SokobanPuzzleDungeon06();

        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Sokoban06_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban06_Description");
    }
}
