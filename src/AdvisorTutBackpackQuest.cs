/*
 * Runs a two-step backpack tutorial. The Backpack_Tut01 panel opens first. Closing it by key
 * release queues the Backpack_Tut02 panel, and closing that queues this quest's
 * QuestCompleteEvent. Both panels have no holes and one mirrored hand at (10.5, 5.5). Their
 * portrait sits at (1, 17) with a positive z, so the bubble goes to the right.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdvisorTutBackpackQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutBackpackQuest()
    {
        hidden = true;
        active = true;
        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();
        QuestCompleteEvent finishTut1 = new QuestCompleteEvent(GetType());

        List<Vector4> highlightBoxes = new List<Vector4>();
        List<Vector3> handPositions = new List<Vector3>();

        handPositions.Add(new Vector3(10.5f, 5.5f, -1f));

        // The second step is built first because the first step carries it as its close event.
        UIShowAdvisorHandPanelEvent openBuilding1 = new UIShowAdvisorHandPanelEvent(
            highlightBoxes, 
            handPositions, 
            TextManager.getTextManager().GetText("Backpack_Tut02"),
            new Vector3(1, 17, 1), 
            new TypeWrapper(),
            finishTut1,
            new TypeWrapper(GetType()));

        highlightBoxes = new List<Vector4>();
        handPositions = new List<Vector3>();
        handPositions.Add(new Vector3(10.5f, 5.5f, -1f));


        UIShowAdvisorHandPanelEvent showBuilding1 = new UIShowAdvisorHandPanelEvent(
            highlightBoxes,
            handPositions,
            TextManager.getTextManager().GetText("Backpack_Tut01"),
            new Vector3(1, 17, 1),
            new TypeWrapper(),
            openBuilding1,
            new TypeWrapper(GetType()));

        // Only the first step is queued here; every later step arrives through the chain of close
        // events.
        EventManager.AddEvent(showBuilding1);
    }


}
