/*
 * Bundles two puzzle instances into one pack with localized name and description and a reward of
 * 100.
 */
using UnityEngine;

public class JJPuzzles : PuzzleBase {

    public JJPuzzles() {
        puzzles.Add(new JJPuzzle01());
        puzzles.Add(new JJPuzzle02());

        name = TextManager.getTextManager().GetText("Puzzle_JJPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_JJPack_Description");
        reward = 100;
    }
}
