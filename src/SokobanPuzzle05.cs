/// <summary>
/// Puzzle definition pairing SokobanPuzzleDungeon05 with a fixed human fighter and a localised name
/// and description.
/// </summary>
public class SokobanPuzzle05 : PuzzleBase
{
    public SokobanPuzzle05()
    {
        dungeon = new SokobanPuzzleDungeon05();

        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Sokoban05_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban05_Description");
    }
}
