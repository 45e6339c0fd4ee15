/*
 * Groups the three Tikki Tooki puzzles into one pack, added in order 01 to 03, with a localized
 * name and description and a reward of 100.
 */
using UnityEngine;

public class TikkiPuzzles : PuzzleBase
{
	public TikkiPuzzles()
    {
        puzzles.Add(new TikkiTookiPuzzle01());
        puzzles.Add(new TikkiTookiPuzzle02());
        puzzles.Add(new TikkiTookiPuzzle03());

        name = TextManager.getTextManager().GetText("Puzzle_TikkiPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_TikkiPack_Description");
	    reward = 100;
	}
}
