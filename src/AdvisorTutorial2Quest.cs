/*
 * Completes this quest at once if an AdvisorTutorialLiveFireQuest is among the current quests.
 * Otherwise it builds a panel with no message, no hands and two holes, at (5,5)-(15,15) and
 * (20,13)-(26,20). That panel closes on SetDungeonEvent and then completes the quest.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdvisorTutorial2Quest : AdvisorTutorialBaseQuest
{
    public AdvisorTutorial2Quest()
    {
        hidden = true;
        active = true;
        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();
        QuestCompleteEvent dummyEvent = new QuestCompleteEvent(GetType());

        List<Vector3> handPositions = new List<Vector3>();

        List<Vector4> highlightBoxes = new List<Vector4>();
        highlightBoxes.Add(new Vector4(5, 5, 15, 15));
        highlightBoxes.Add(new Vector4(20, 13, 26, 20));

        bool sendlog = false;
        // The flag becomes true if any current quest is exactly the live-fire type.
        foreach (QuestBase q in KingdomManager.questManager.CurrentQuests)
        {
            if (q.GetType() == typeof(AdvisorTutorialLiveFireQuest))
            {
                sendlog = true;
            }
        }

        if (sendlog)
        {
            EventManager.AddEvent(dummyEvent);
        }
        else
        {
            // The empty message means no portrait or bubble is drawn. The non-null close type
            // means a key release does not dismiss the panel.
            UIShowAdvisorHandPanelEvent adventureBoxOpenFirst = new UIShowAdvisorHandPanelEvent(
                highlightBoxes,
                handPositions,
                string.Empty,
                new Vector3(),
                new TypeWrapper(typeof(SetDungeonEvent)),
                dummyEvent,
                new TypeWrapper(GetType()));

            // The panel event is passed to TimerObject.CreateNew with 2.0f instead of being queued
            // directly.
            TimerObject showTimer = TimerObject.CreateNew(2.0f, adventureBoxOpenFirst);
        }
    }


}
