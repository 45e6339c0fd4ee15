/*
 * Event handler that shows one speech bubble on the first enemy spawn it receives.
 * GnomePuzzleDungeon01 registers it during Build.
 */
using System;

public class GnomePuzzle01Handler : GameEventHandler
{
    /// <summary>
    /// Only rises from 0 to 1, which blocks any further messages from this instance.
    /// </summary>
    private int messageCount;
    private Type dungeonType;

    public GnomePuzzle01Handler() : base(5)
    {
        // Registers interest in EnemySpawnEvent, which ProcessGameEvent receives.
        typeList.Add(typeof(EnemySpawnEvent));
        messageCount = 0;
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if(messageCount == 0)
        {
            messageCount++;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleGnome_Message001"), null, ImageAlign.left, new UnityEngine.Vector2(0.0f, 0.0f), SpeechBubbleAlign.none, SpeechBubbleType.none);
        }
    }
}
