/*
 * Sets up the second Glowing Guardian puzzle on GGPuzzleDungeon02, using the same human tutorial
 * fighter as the first puzzle.
 */
using UnityEngine;

public class GGPuzzle02 : PuzzleBase
{
	public GGPuzzle02() : base()
	{
		dungeon = new GGPuzzleDungeon02();
		classChoice = typeof(ClassTutorialFighter);
		raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_GG02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GG02_Description");
	}	
}
