/// <summary>
/// Puzzle pack of three puzzles added in order, with a localized name and description and a reward
/// of 100.
/// </summary>
public class BinlorPuzzles : PuzzleBase
{
	public BinlorPuzzles()
	{
		this.puzzles.Add(new BinlorPuzzle01());
		this.puzzles.Add(new BinlorPuzzle02());
		this.puzzles.Add(new BinlorPuzzle03());
		this.name = TextManager.getTextManager().GetText("Puzzle_BinlorPack_Name");
		this.description = TextManager.getTextManager().GetText("Puzzle_BinlorPack_Description");
		this.reward = 100;
	}
}
