/*
 * Groups the three Glowing Guardian puzzles, in order, into a pack with localised texts and a
 * reward of 100.
 */
using UnityEngine;

public class GGPuzzles : PuzzleBase
{
	public GGPuzzles() : base()
	{
		puzzles.Add(new GGPuzzle01());
		puzzles.Add(new GGPuzzle02());
		puzzles.Add(new GGPuzzle03());
        name = TextManager.getTextManager().GetText("Puzzle_GGPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GGPack_Description");
        reward = 100;
	}

}
