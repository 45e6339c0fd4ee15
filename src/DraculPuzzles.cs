/*
 * Groups the three Dracul puzzles into one pack, added in order 01 to 03, with a localised name
 * and description and a reward of 100.
 */
using UnityEngine;

public class DraculPuzzles : PuzzleBase
{
    public DraculPuzzles()
    {
        puzzles.Add(new DraculPuzzle01());
        puzzles.Add(new DraculPuzzle02());
        puzzles.Add(new DraculPuzzle03());
        
        name = TextManager.getTextManager().GetText("Puzzle_DraculPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_DraculPack_Description");
        reward = 100;
    }
}
