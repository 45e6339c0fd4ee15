/*
 * Runs a three-step locker tutorial, but only when the current loot holds at least one lockerable
 * item. Without one, no panel and no QuestCompleteEvent are queued here. Intro00 cuts a hole at
 * (9,9)-(10.8,12) and closes on LockerShowPanelEvent. Intro01 cuts a hole at (21,4)-(26,14) and
 * closes on DragSlotReleaseEvent. Intro02 closes on key release and completes the quest.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdvisorTutLockerQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutLockerQuest()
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

        UIShowAdvisorHandPanelEvent goTolocker = new UIShowAdvisorHandPanelEvent(
            highlightBoxes,
            handPositions,
            TextManager.getTextManager().GetText("Advisor_Locker_Intro02"),
            new Vector3(1, 1, -1),
            new TypeWrapper(),
            finishTut1,
            new TypeWrapper(GetType()));

        highlightBoxes = new List<Vector4>();
        highlightBoxes.Add(new Vector4(21, 4, 26, 14));
        handPositions = new List<Vector3>();
        handPositions.Add(new Vector3(16f, 9f, -1f));

        UIShowAdvisorHandPanelEvent goToWood = new UIShowAdvisorHandPanelEvent(
            highlightBoxes,
            handPositions,
            TextManager.getTextManager().GetText("Advisor_Locker_Intro01"),
            new Vector3(1, 1, -1),
            new TypeWrapper(typeof(DragSlotReleaseEvent)),
            goTolocker,
            new TypeWrapper(GetType()));

        highlightBoxes = new List<Vector4>();
        highlightBoxes.Add(new Vector4(9f, 9f, 10.8f, 12f));
        handPositions = new List<Vector3>();
        // A z of 1 keeps this hand unmirrored. The hand at (16, 9) in the middle step is mirrored.
        handPositions.Add(new Vector3(11f, 10f, 1));

        bool lootHasLockerItems = false;
        // A null loot list counts as having no lockerable items.
        if(InfoCarrier.GetInfoCarrier().LootData.loot != null)
        {
            foreach(InventoryItem i in InfoCarrier.GetInfoCarrier().LootData.loot)
            {
                // This is a bit-flag test: any item whose ItemType includes the Lockerable bit
                // sets the flag.
                if( (i.ItemType & InventoryItemType.Lockerable) > 0)
                {
                    lootHasLockerItems = true;
                }
            }
        }

        if(lootHasLockerItems)
        {
            EventManager.AddEvent(new UIShowAdvisorHandPanelEvent(
                highlightBoxes,
                handPositions,
                TextManager.getTextManager().GetText("Advisor_Locker_Intro00"),
                new Vector3(1, 1, -1),
                new TypeWrapper(typeof(LockerShowPanelEvent)),
                goToWood,
                new TypeWrapper(GetType())));
        }
    }
}
