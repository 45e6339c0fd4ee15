/// <summary>
/// Pack of the ten advanced puzzles, in this order, with a reward of 500.
/// </summary>
public class AdvancedPuzzles : PuzzleBase
{
	public AdvancedPuzzles()
	{
		this.puzzles.Add(new AdvancedPuzzle01());
		this.puzzles.Add(new AdvancedPuzzle02());
		this.puzzles.Add(new AdvancedPuzzle03());
		this.puzzles.Add(new AdvancedPuzzle04());
		this.puzzles.Add(new AdvancedPuzzle05());
		this.puzzles.Add(new AdvancedPuzzle06());
		this.puzzles.Add(new AdvancedPuzzle07());
		this.puzzles.Add(new AdvancedPuzzle08());
		this.puzzles.Add(new AdvancedPuzzle09());
		this.puzzles.Add(new AdvancedPuzzle10());
		this.name = TextManager.getTextManager().GetText("Puzzle_AdvancedPack_Name");
		this.description = TextManager.getTextManager().GetText("Puzzle_AdvancedPack_Description");
		this.reward = 500;
	}
}
