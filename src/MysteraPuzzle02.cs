/// <summary>
/// Second Mystera puzzle: the same human tutorial fighter as the first, played in
/// MysteraPuzzleDungeon02 with its own localized texts.
/// </summary>
public class MysteraPuzzle02 : PuzzleBase
{
    public MysteraPuzzle02()
    {
        dungeon = new MysteraPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Mystera02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Mystera02_Description");
    }
}
