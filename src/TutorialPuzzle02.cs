/*
 * Configures the second puzzle tutorial. Its handler shows one opening bubble on the first spawn
 * event and explanatory bubbles when specific enemy types die.
 */
using UnityEngine;

public class TutorialPuzzle02 : PuzzleBase
{
    public TutorialPuzzle02()
    {
        dungeon = new TutorialDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Tutorial02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tutorial02_Description");
    }
}

public class TutorialPuzzle02Handler : GameEventHandler
{
    private int messageCount;

    public TutorialPuzzle02Handler()
        : base(5)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));

        messageCount = 0;
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // messageCount guards only this opening bubble; the death handler never reads it.
        if (messageCount == 0)
        {
            messageCount++;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message006"), null, ImageAlign.left, new Vector2(20f, 12f), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // The exact type match means subclasses of Vampire do not trigger it. The bubble appears
        // at the dead vampire's own cell, once per vampire death.
        if (_event.enemy.GetType() == typeof(Vampire))
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message007"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.enemy.GridPosX, _event.enemy.GridPosY), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
        }

        if (_event.enemy.GetType() == typeof(MeatMan))
        {
            // Unlike the vampire bubble, this one always points at cell (2,4), wherever the
            // MeatMan died.
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message008"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 2, 4), SpeechBubbleAlign.up, SpeechBubbleType.game_event);
        }
    }
}
