/*
 * Hidden gate between quests: once FindMysteraQuest is complete, it queues WizardQuest_03.
 */
using UnityEngine;

public class WizardQuest_03_Intro : MultiQuestBase
{
    public WizardQuest_03_Intro()
    {
        requiredQuests.Add(typeof(FindMysteraQuest));

        active = true;
        hidden = true;

        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WizardQuest_03));
    }
}
