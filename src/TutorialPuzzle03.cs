/*
 * Configures the third puzzle tutorial. Its handler opens with two bubbles on the first spawn and
 * then counts deaths. Because the spawn raises the counter to 1, the 3rd, 4th and 5th kills show
 * messages 011, 012 and 013.
 */
using UnityEngine;

public class TutorialPuzzle03 : PuzzleBase
{
    public TutorialPuzzle03()
    {
        dungeon = new TutorialDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);

        name = TextManager.getTextManager().GetText("Puzzle_Tutorial03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tutorial03_Description");
    }
}

public class TutorialPuzzle03Handler : GameEventHandler
{
    private int messageCount;

    public TutorialPuzzle03Handler()
        : base(5)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));

        messageCount = 0;
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (messageCount == 0)
        {
            messageCount++;
            // Message010 is created before 009, and one variable is reused, each bubble getting
            // its own MaxTextWidth (6, then 7) right after it is made.
            SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message010"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 1, 1), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
            panel.MaxTextWidth = 6f;
            panel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message009"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 1, 0), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
            panel.MaxTextWidth = 7f;
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        messageCount++;

        if (messageCount == 4)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message011"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 1, 5), SpeechBubbleAlign.up, SpeechBubbleType.game_event);
        }

        if (messageCount == 5)
        {
            // Unlike the grid-anchored bubbles, this one sits at the fixed point (20,11) and
            // points left.
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message012"), null, ImageAlign.left, new Vector2(20f, 11f), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
        }

        if (messageCount == 6)
        {
            // The last message has no alignment and uses the none bubble type, and it sits at the
            // origin (0,0) instead of at a grid cell.
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message013"), null, ImageAlign.left, new Vector2(0f, 0f), SpeechBubbleAlign.none, SpeechBubbleType.none);
        }
    }
}
