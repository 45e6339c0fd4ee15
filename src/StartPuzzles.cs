/// <summary>
/// Groups the five starter puzzles into one pack, in order 01 to 05, with a localized pack name and
/// description and a reward of 300.
/// </summary>
public class StartPuzzles:PuzzleBase
{

    public StartPuzzles()
        : base()
    {
        this.puzzles.Add(new StartPuzzle01());
        this.puzzles.Add(new StartPuzzle02());
        this.puzzles.Add(new StartPuzzle03());
        this.puzzles.Add(new StartPuzzle04());
        this.puzzles.Add(new StartPuzzle05());

        this.name = TextManager.getTextManager().GetText("Puzzle_StartPack_Name");
        this.description = TextManager.getTextManager().GetText("Puzzle_StartPack_Description");
        this.reward = 300;

    }
}
