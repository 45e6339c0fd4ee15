/*
 * Sets up the first Glowing Guardian puzzle: GGPuzzleDungeon01 played as a human tutorial fighter,
 * with localised name and description.
 */
using UnityEngine;

public class GGPuzzle01 : PuzzleBase
{
	public GGPuzzle01() : base()
	{
		dungeon = new GGPuzzleDungeon01();
		classChoice = typeof(ClassTutorialFighter);
		raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_GG01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GG01_Description");
	}	
}
