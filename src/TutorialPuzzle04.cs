/*
 * Sets up a puzzle with TutorialDungeon04 as its dungeon, a fixed tutorial fighter class and human
 * race, and localised name and description.
 */
using UnityEngine;

public class TutorialPuzzle04 : PuzzleBase
{
    public TutorialPuzzle04()
    {
        dungeon = new TutorialDungeon04();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Tutorial04_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tutorial04_Description");
    }
}
