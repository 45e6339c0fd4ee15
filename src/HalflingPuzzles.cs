/// <summary>
/// Pack of three Halfling puzzles, in this order, with a reward of 100.
/// </summary>
public class HalflingPuzzles : PuzzleBase
{
	public HalflingPuzzles()
	{
		this.puzzles.Add(new HalflingPuzzle01());
		this.puzzles.Add(new HalflingPuzzle02());
		this.puzzles.Add(new HalflingPuzzle03());
		this.name = TextManager.getTextManager().GetText("Puzzle_HalflingPack_Name");
		this.description = TextManager.getTextManager().GetText("Puzzle_HalflingPack_Description");
		this.reward = 100;
	}
}
