/// <summary>
/// Puzzle definition pairing SokobanPuzzleDungeon08 with a fixed human fighter and a localised name
/// and description.
/// </summary>
public class SokobanPuzzle08 : PuzzleBase
{
    public SokobanPuzzle08()
    {
        dungeon = new SokobanPuzzleDungeon08();

        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Sokoban08_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban08_Description");
    }
}
