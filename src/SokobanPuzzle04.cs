/// <summary>
/// Puzzle definition pairing SokobanPuzzleDungeon04 with a fixed human fighter and a localised name
/// and description.
/// </summary>
public class SokobanPuzzle04 : PuzzleBase
{
    public SokobanPuzzle04()
    {
        dungeon = new SokobanPuzzleDungeon04();

        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Sokoban04_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban04_Description");
    }
}
