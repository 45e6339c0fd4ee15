/*
 * Hidden multi-quest that requires the thief gateway quest and, on completion, queues the second
 * warlord quest.
 */
using UnityEngine;

public class WarlordQuest_02_Intro : MultiQuestBase
{
    public WarlordQuest_02_Intro() : base()
    {
        requiredQuests.Add(typeof(ThiefGatewayQuest01));

        active = true;
        hidden = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(WarlordQuest_02) });
    }
}
