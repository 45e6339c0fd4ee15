/*
 * Sets up the first puzzle tutorial with its dungeon, a fixed Human tutorial-fighter choice and
 * its texts. It pairs this with a handler that shows speech bubbles keyed to a single counter. The
 * first spawn event raises the counter to 1 and shows the opening bubble, and each enemy death
 * adds one, so the 1st, 2nd, 5th and 6th kills show later messages. Each spawn event also queues
 * removal of death protection while that handler is registered.
 */
using UnityEngine;

public class TutorialPuzzle01 : PuzzleBase
{
    public TutorialPuzzle01()
    {
        dungeon = new TutorialDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Tutorial01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tutorial01_Description");
    }
}

public class TutorialPuzzle01Handler : GameEventHandler
{
    private int messageCount;

    public TutorialPuzzle01Handler()
        : base(5)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));

        messageCount = 0;
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // If a death arrives before any spawn, the counter passes 0 without this branch running.
        // The opening bubble is then never shown, and each later message comes one kill later.
        if (messageCount == 0)
        {
            messageCount++;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message001"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 2, 0), SpeechBubbleAlign.down, SpeechBubbleType.game_event);
        }

        // This is checked on every spawn, not just the first, so protection is dropped whenever
        // the handler is registered.
        GameEventHandler handler = EventManager.GetHandlerByType(typeof(PlayerDeathProtectionHandler));
        if (handler != null)
        {
            EventManager.AddEvent(new DeathProtectionRemoveEvent());
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        messageCount++;

        if (messageCount == 2)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message002"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 3, 0), SpeechBubbleAlign.down, SpeechBubbleType.game_event);
        }

        if (messageCount == 3)
        {
            // Placed at the fixed point (20,12) rather than at a converted grid cell.
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message003"), null, ImageAlign.left, new Vector2(20f, 12f), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
        }

        if (messageCount == 6)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message004"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 0, 2), SpeechBubbleAlign.down, SpeechBubbleType.game_event);
        }

        if (messageCount == 7)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message005"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 0, 2), SpeechBubbleAlign.down, SpeechBubbleType.game_event);
        }
    }
}
