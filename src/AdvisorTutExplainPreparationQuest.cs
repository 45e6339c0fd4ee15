/*
 * Runs a three-step preparation tutorial. Explain00 has no hands or holes, Explain01 cuts a hole
 * at (21,2)-(26,5) and points one hand, and Explain02 then completes the quest. Each step closes
 * on key release and queues the next. The steps are built in reverse so each can carry its
 * successor. The Explain01 hand is at y 3.5, or at 8.5 when a level-2 adventurers guild exists.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdvisorTutExplainPreparationQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutExplainPreparationQuest()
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


        List<Vector4> highlightBoxes = new List<Vector4>();
        List<Vector3> handPositions = new List<Vector3>();

        UIShowAdvisorHandPanelEvent finishTutex = new UIShowAdvisorHandPanelEvent(
            highlightBoxes,
            handPositions,
            TextManager.getTextManager().GetText("Advisor_Preparation_Explain02"),
            new Vector3(1, 1, -1),
            new TypeWrapper(),
            finishTut3,
            new TypeWrapper(GetType()));

        bool alreadyBuiltGuild = false;

        // The flag becomes true if any building in the kingdom is a level-2 guild.
        foreach (BuildingBase b in KingdomManager.kingdom.Buildings)
        {
            if (b.GetType() == typeof(AdventurersGuild_lvl2))
            {
                alreadyBuiltGuild = true;
            }
        }

        highlightBoxes = new List<Vector4>();
        highlightBoxes.Add(new Vector4(21f, 2f, 26f, 5f));
        handPositions = new List<Vector3>();

        if (!alreadyBuiltGuild)
        {
            handPositions.Add(new Vector3(16f, 3.5f, -1f));
        }
        else
        {
            handPositions.Add(new Vector3(16f, 8.5f, -1f));
        }

        // Only this step uses a positive z for the message, so its bubble goes to the side instead
        // of above.
        UIShowAdvisorHandPanelEvent openRecipient = new UIShowAdvisorHandPanelEvent(
            highlightBoxes,
            handPositions,
            TextManager.getTextManager().GetText("Advisor_Preparation_Explain01"),
            new Vector3(1, 1, 1),
            new TypeWrapper(),
            finishTutex,
            new TypeWrapper(GetType()));

        // Fresh empty lists, so the first step shows no hands or holes.
        handPositions = new List<Vector3>();
        highlightBoxes = new List<Vector4>();

        EventManager.AddEvent(new UIShowAdvisorHandPanelEvent(
            highlightBoxes,
            handPositions,
            TextManager.getTextManager().GetText("Advisor_Preparation_Explain00"),
            new Vector3(1,1,  -1),
            new TypeWrapper(),
            openRecipient,
            new TypeWrapper(GetType())));
    }
}
