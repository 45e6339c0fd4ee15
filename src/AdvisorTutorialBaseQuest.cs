/*
 * Common base for the advisor tutorial quests. It fixes the handler type and flags, records in
 * handsShown that the toast has run, and queues a UIAnimationEndedEvent ahead of the normal
 * completion.
 */
using UnityEngine;
public class AdvisorTutorialBaseQuest : QuestBase
{
    public bool handsShown = false;

    public AdvisorTutorialBaseQuest() : base() {

        hidden = true;
        active = true;
        questHandlerType = typeof (AdvisorTutorialQuestHandler);
        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        handsShown = true;
    }

    public override void DoCompletion()
    {
        EventManager.AddEvent (new UIAnimationEndedEvent ());
        base.DoCompletion ();
    }
}
