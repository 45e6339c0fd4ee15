/*
 * A hidden multi-quest that lists ShiftingDungeonQuest01 and FindMysteraQuest as required. On
 * completion it queues BerserkerQuest_03.
 */
using UnityEngine;

public class BerserkerQuest_03_Intro : MultiQuestBase
{
    public BerserkerQuest_03_Intro() : base()
    {
        requiredQuests.Add(typeof(ShiftingDungeonQuest01));
        requiredQuests.Add(typeof(FindMysteraQuest));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BerserkerQuest_03) });
    }
}
