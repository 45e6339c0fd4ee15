/*
 * A hidden multi-quest that lists BridgeTrollQuest01 as required and queues BerserkerQuest_02 on
 * completion.
 */
using UnityEngine;

public class BerserkerQuest_02_Intro : MultiQuestBase
{
    public BerserkerQuest_02_Intro() : base()
    {
        requiredQuests.Add(typeof(BridgeTrollQuest01));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BerserkerQuest_02) });
    }
}
