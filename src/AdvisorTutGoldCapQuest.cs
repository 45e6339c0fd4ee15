/*
 * Runs a two-step gold-cap tutorial. The Advisor_Intro_MoneyCap panel closes on key release and
 * queues Advisor_Intro_MoneyCap2, which then completes the quest. Both steps share the same empty
 * hole list and the same hand list, with one mirrored hand at (16, 0).
 */
using System.Collections.Generic;
using UnityEngine;

public class AdvisorTutGoldCapQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutGoldCapQuest()
    {
        hidden = true;
        active = true;
        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();
        
        QuestCompleteEvent finishGoldCapTut1 = new QuestCompleteEvent(GetType());

        List<Vector4> highlightBoxes = new List<Vector4>();
        List<Vector3> handPositions = new List<Vector3>();

        handPositions.Add(new Vector3(16f, 0f, -1f));

        UIShowAdvisorHandPanelEvent openBuilding1 = new UIShowAdvisorHandPanelEvent(
            highlightBoxes,
            handPositions,
            TextManager.getTextManager().GetText("Advisor_Intro_MoneyCap2"),
            new Vector3(1, 1, -1),
            new TypeWrapper(),
            new List<GameEvent>{finishGoldCapTut1},
            new TypeWrapper(GetType()));

        // This step reuses the list instances from the step above. Neither list is changed after
        // this point.
        UIShowAdvisorHandPanelEvent showBuilding1 = new UIShowAdvisorHandPanelEvent(
            highlightBoxes,
            handPositions,
            TextManager.getTextManager().GetText("Advisor_Intro_MoneyCap"),
            new Vector3(1, 1, -1),
            new TypeWrapper(),
            new List<GameEvent> { openBuilding1 },
            new TypeWrapper(GetType()));
        EventManager.AddEvent(showBuilding1);
    }
    
}
