/// <summary>
/// Defines the first Mystera puzzle: a human tutorial fighter sent into MysteraPuzzleDungeon01,
/// with a localized name and description.
/// </summary>
public class MysteraPuzzle01 : PuzzleBase
{
    public MysteraPuzzle01()
    {
        dungeon = new MysteraPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Mystera01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Mystera01_Description");
    }
}
