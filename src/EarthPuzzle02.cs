/*
 * Defines the second Earth puzzle: its dungeon, a tutorial fighter of the human race, and
 * localized name and description text.
 */
using UnityEngine;

public class EarthPuzzle02 : PuzzleBase
{
	public EarthPuzzle02()
	{
		dungeon = new EarthPuzzleDungeon02();
		classChoice = typeof(ClassTutorialFighter);
		raceChoice = typeof(RaceHuman);
		name = TextManager.getTextManager().GetText("Puzzle_Earth02_Name");
		description = TextManager.getTextManager().GetText("Puzzle_Earth02_Description"); 
	}
}
