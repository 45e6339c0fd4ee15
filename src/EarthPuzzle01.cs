/*
 * Defines the first Earth puzzle: its dungeon, a tutorial fighter of the human race, and localized
 * name and description text.
 */
using UnityEngine;

public class EarthPuzzle01 : PuzzleBase
{
	public EarthPuzzle01()
	{
		dungeon = new EarthPuzzleDungeon01();
		classChoice = typeof(ClassTutorialFighter);
		raceChoice = typeof(RaceHuman);
		name = TextManager.getTextManager().GetText("Puzzle_Earth01_Name");
		description = TextManager.getTextManager().GetText("Puzzle_Earth01_Description"); 
	}
}
