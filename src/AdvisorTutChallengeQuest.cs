/*
 * Runs a two-step challenge tutorial around the adventurers guild. The first panel cuts a hole at
 * (9,9)-(10.8,12) and points a hand at (11,10). It closes when a UIShowBuildingPanelEvent fires
 * and then queues the second panel and a glow-off event. The second panel closes on key release
 * and completes the quest. If the kingdom has a level-2 guild, the glow events target that type
 * and the second panel's hand moves from y 10 to 11.7.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdvisorTutChallengeQuest : AdvisorTutorialBaseQuest
{
    public AdvisorTutChallengeQuest()
    {
        hidden = true;
        active = true;
        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast();
        QuestCompleteEvent finishTut2 = new QuestCompleteEvent(GetType());

        bool alreadyBuiltGuild = false;
        BuildingSetGlowEvent onEnterEv = new BuildingSetGlowEvent(typeof(AdventurersGuild_lvl1), true);
        BuildingSetGlowEvent onExitEv = new BuildingSetGlowEvent(typeof(AdventurersGuild_lvl1), false);

        // Any level-2 guild in the building list switches both glow events and the flag. The
        // level-1 events remain when there is none.
        foreach (BuildingBase b in KingdomManager.kingdom.Buildings)
        {
            if (b.GetType() == typeof(AdventurersGuild_lvl2))
            {
                alreadyBuiltGuild = true;
                onEnterEv = new BuildingSetGlowEvent(typeof(AdventurersGuild_lvl2), true);
                onExitEv = new BuildingSetGlowEvent(typeof(AdventurersGuild_lvl2), false);

            }
        }
        

        List<Vector4> highlightBoxes = new List<Vector4>();
        List<Vector3> handPositions = new List<Vector3>();

        if (!alreadyBuiltGuild)
        {
            handPositions.Add(new Vector3(16f, 10f, -1f));
        }
        else
        {
            handPositions.Add(new Vector3(16f, 11.7f, -1f));
        }

        UIShowAdvisorHandPanelEvent challengingHands = new UIShowAdvisorHandPanelEvent(
            highlightBoxes,
            handPositions,
            TextManager.getTextManager().GetText("Advisor_Challenge_Intro01"),
            new Vector3(1, 1, -1),
            new TypeWrapper(),
            finishTut2,
            new TypeWrapper(GetType()));

        highlightBoxes = new List<Vector4>();
        highlightBoxes.Add(new Vector4(9f, 9f, 10.8f, 12f));
        handPositions = new List<Vector3>();

        handPositions.Add(new Vector3(11f, 10f, 1f));

        // Both panels place the portrait at (1,1) with a negative z, so the bubble sits above it.
        UIShowAdvisorHandPanelEvent openBuilding1 = new UIShowAdvisorHandPanelEvent(
            highlightBoxes,
            handPositions,
            TextManager.getTextManager().GetText("Advisor_Challenge_Intro00"),
            new Vector3(1, 1, -1),
            new TypeWrapper(typeof(UIShowBuildingPanelEvent)),
            new List<GameEvent>{challengingHands, onExitEv},
            new TypeWrapper(GetType()));

        // The glow-on event is attached through onShowFireEventList, while the matching glow-off
        // event is in the close list.
        openBuilding1.onShowFireEventList = new List<GameEvent>{onEnterEv};

        EventManager.AddEvent(openBuilding1);
    }
}
