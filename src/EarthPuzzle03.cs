/*
 * Defines the third Earth puzzle: its dungeon, a tutorial fighter of the human race, and localized
 * name and description text.
 */
using UnityEngine;

public class EarthPuzzle03 : PuzzleBase
{
	public EarthPuzzle03()
	{
		dungeon = new EarthPuzzleDungeon03();
		classChoice = typeof(ClassTutorialFighter);
		raceChoice = typeof(RaceHuman);
		name = TextManager.getTextManager().GetText("Puzzle_Earth03_Name");
		description = TextManager.getTextManager().GetText("Puzzle_Earth03_Description"); 
	}
}
