/*
 * Sets up the third Glowing Guardian puzzle on GGPuzzleDungeon03, again with a fixed human
 * tutorial fighter and localised texts.
 */
using UnityEngine;

public class GGPuzzle03 : PuzzleBase
{
	public GGPuzzle03() : base()
	{
		dungeon = new GGPuzzleDungeon03();
		classChoice = typeof(ClassTutorialFighter);
		raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_GG03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GG03_Description");
	}	
}
