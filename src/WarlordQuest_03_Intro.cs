/*
 * Hidden multi-quest that requires the wizard gateway quest and, once complete, queues the third
 * warlord quest.
 */
using UnityEngine;

public class WarlordQuest_03_Intro : MultiQuestBase
{
    public WarlordQuest_03_Intro() : base()
    {
        requiredQuests.Add(typeof(WizardGatewayQuest01));

        active = true;
        hidden = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(WarlordQuest_03) });
    }
}
