/// <summary>
/// Puzzle that plays GnomePuzzleDungeon01 as a gnome fighter, with localised name and description.
/// </summary>
public class GnomePuzzle01 : PuzzleBase
{
    public GnomePuzzle01()
    {
        dungeon = new GnomePuzzleDungeon01();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceGnome);
        name = TextManager.getTextManager().GetText("Puzzle_Gnome01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Gnome01_Description");
    }
}
