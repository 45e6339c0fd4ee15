/// <summary>
/// Puzzle that plays GnomePuzzleDungeon02 as a gnome fighter, with localised name and description.
/// </summary>
public class GnomePuzzle02 : PuzzleBase
{
    public GnomePuzzle02()
  	{
        dungeon = new GnomePuzzleDungeon02();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceGnome);
        name = TextManager.getTextManager().GetText("Puzzle_Gnome02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Gnome02_Description");
    }
}
