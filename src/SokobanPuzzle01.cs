/// <summary>
/// Puzzle definition pairing SokobanPuzzleDungeon01 with a fixed human fighter and a localised name
/// and description.
/// </summary>
public class SokobanPuzzle01 : PuzzleBase
{
    public SokobanPuzzle01()
    {
        dungeon = new SokobanPuzzleDungeon01();

        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Sokoban01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban01_Description");
    }
}
