/// <summary>
/// Puzzle pack that registers three Taurog puzzles in order and sets a localized name, a localized
/// description and a reward of 100.
/// </summary>
public class TaurogPuzzles : PuzzleBase
{

	public TaurogPuzzles() : base()
    {
        puzzles.Add(new TaurogPuzzle01());
        puzzles.Add(new TaurogPuzzle02());
        puzzles.Add(new TaurogPuzzle03());

        name = TextManager.getTextManager().GetText("Puzzle_TaurogPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_TaurogPack_Description");
        reward = 100;
    }
}
