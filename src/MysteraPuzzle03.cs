/// <summary>
/// Third Mystera puzzle: again a human tutorial fighter, sent into MysteraPuzzleDungeon03, with its
/// name and description read from localized text keys.
/// </summary>
public class MysteraPuzzle03 : PuzzleBase
{
    public MysteraPuzzle03()
    {
        dungeon = new MysteraPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Mystera03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Mystera03_Description");
    }
}
