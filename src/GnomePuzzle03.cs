/// <summary>
/// Puzzle that plays GnomePuzzleDungeon03 as a gnome fighter, with localised name and description.
/// </summary>
public class GnomePuzzle03 : PuzzleBase
{
    public GnomePuzzle03()
    {
        dungeon = new GnomePuzzleDungeon03();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceGnome);
        name = TextManager.getTextManager().GetText("Puzzle_Gnome03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Gnome03_Description");
    }
}
