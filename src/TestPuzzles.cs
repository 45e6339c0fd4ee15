/// <summary>
/// A puzzle set holding two start puzzles, with its name and description loaded as text.
/// </summary>
public class TestPuzzles : PuzzleBase
{
    public TestPuzzles()
    {
        puzzles.Add(new StartPuzzle01());
        puzzles.Add(new StartPuzzle02());

        name = TextManager.getTextManager().GetText("Puzzle_Dump_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Dump_Description");
    }
}
