/*
 * Runs a two-step preparation follow-up. The first panel cuts a hole at (2,2)-(18,18) and points a
 * hand at every building that has slots, except the explorer guild. The second panel points one
 * mirrored hand at (16,10) and then completes the quest.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdvisorTutExplainPreparationQuest_2 : AdvisorTutorialBaseQuest
{
    public AdvisorTutExplainPreparationQuest_2()
    {
        hidden = true;
        active = true;
        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();
        QuestCompleteEvent finishTut3 = new QuestCompleteEvent(GetType());
        List<Vector3> handPositions = new List<Vector3>();

        handPositions.Add(new Vector3(16f, 10f, -1f));

        UIShowAdvisorHandPanelEvent finisher = new UIShowAdvisorHandPanelEvent(
            new List<Vector4>(), 
            handPositions,
            TextManager.getTextManager().GetText("Advisor_Preparation_Explain04"),
            new Vector3(8, 1, -1),
            new TypeWrapper(),
            finishTut3,
            new TypeWrapper(GetType()));

        handPositions = new List<Vector3>();

        foreach (BuildingBase po in KingdomManager.kingdom.Buildings)
        {
            // Buildings with no slots and the explorer guild get no hand, so this list can be
            // empty.
            if(po.Slots.Count > 0 && po.GetType() != typeof(ExplorerGuild))
            {
                Vector3 i = po.OverlayCentrePoint;
                // Example: an overlay centre of (5, -10) becomes (7.5, 8.3), since y gains 20 -
                // 1.7 = 18.3 and x gains 2.5. A z of 1 keeps the hand unmirrored.
                i.y = i.y + (20) - (1.7f);
                i.x += 2.5f;

                handPositions.Add(new Vector3(i.x, i.y, 1));
            }
        }

        EventManager.AddEvent(new UIShowAdvisorHandPanelEvent(
           new List<Vector4>{new Vector4(2f,2f, 18f, 18f)},
           handPositions,
           TextManager.getTextManager().GetText("Advisor_Preparation_Explain03"),
           new Vector3(1, 1, -1),
           new TypeWrapper(),
           finisher,
           new TypeWrapper(GetType())));
    }
}
