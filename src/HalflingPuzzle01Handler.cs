/*
 * Event handler that shows a one-time halfling tip in a speech bubble when it first receives an
 * EnemySpawnEvent.
 */
using System;

public class HalflingPuzzle01Handler : GameEventHandler
{
    /// <summary>
    /// The bubble appears only while this is 0. It becomes 1 on the first spawn, so later spawns
    /// show nothing.
    /// </summary>
    private int messageCount;
    private Type dungeonType;

    public HalflingPuzzle01Handler() : base(5)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        messageCount = 0;
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (messageCount == 0)
        {
            messageCount++;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleHalfling_Message001"), null, ImageAlign.left, new UnityEngine.Vector2(0f, 0f), SpeechBubbleAlign.none, SpeechBubbleType.none);
        }
    }

}
