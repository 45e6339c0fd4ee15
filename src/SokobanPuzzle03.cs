/// <summary>
/// Puzzle definition pairing SokobanPuzzleDungeon03 with a fixed human fighter and a localised name
/// and description.
/// </summary>
public class SokobanPuzzle03 : PuzzleBase
{
    public SokobanPuzzle03()
    {
        dungeon = new SokobanPuzzleDungeon03();

        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Sokoban03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban03_Description");
    }
}
