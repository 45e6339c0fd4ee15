/// <summary>
/// Pack of the eight Sokoban puzzles, in this order, with a reward of 300.
/// </summary>
public class SokobanPuzzles : PuzzleBase
{
	public SokobanPuzzles()
	{
		this.puzzles.Add(new SokobanPuzzle01());
		this.puzzles.Add(new SokobanPuzzle02());
		this.puzzles.Add(new SokobanPuzzle03());
		this.puzzles.Add(new SokobanPuzzle04());
		this.puzzles.Add(new SokobanPuzzle05());
		this.puzzles.Add(new SokobanPuzzle06());
		this.puzzles.Add(new SokobanPuzzle07());
		this.puzzles.Add(new SokobanPuzzle08());
		this.name = TextManager.getTextManager().GetText("Puzzle_SokobanPack_Name");
		this.description = TextManager.getTextManager().GetText("Puzzle_SokobanPack_Description");
		this.reward = 300;
	}
}
