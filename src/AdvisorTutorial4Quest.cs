/*
 * Queues a three-step advisor walkthrough around the AdventurersGuild_lvl0 building, ending on the
 * step that names BuildingUpgradeEvent. The steps are built in reverse: equippedEvent ends in
 * questComplete, and outpostEvent hands on equippedEvent plus a false-flag glow on the guild. The
 * opening explanation step hands on outpostEvent plus the true-flag glow. Only the opening step is
 * passed to EventManager; the other two exist only as nested follow-ups.
 */
using UnityEngine;
using System.Collections.Generic;
public class AdvisorTutorial4Quest : AdvisorTutorialBaseQuest
{

    public AdvisorTutorial4Quest() : base()
    {
        hidden = true;
        active = true;
        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    /// <summary>
    /// Has the same chain shape as AdvisorTutorialLiveFireQuest's toast, with two differences. Here
    /// outpostEvent also carries the false-flag glow, and no quests are closed or buildings
    /// demolished first.
    /// </summary>
    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        QuestCompleteEvent questComplete = new QuestCompleteEvent (GetType ());

        List<Vector4> equippedRegionList = new List<Vector4> ();
        equippedRegionList.Add(new Vector4 (21f, 4f, 26f, 5f));

        List<Vector3> equippedArrowList = new List<Vector3> ();
        equippedArrowList.Add(new Vector3 (16f, 3f, -1f));

        UIShowAdvisorHandPanelEvent equippedEvent = new UIShowAdvisorHandPanelEvent (equippedRegionList, equippedArrowList, TextManager.getTextManager().GetText("Advisor_Outpost_Upgrade"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(BuildingUpgradeEvent)), questComplete, new TypeWrapper(GetType ()));

        BuildingSetGlowEvent buildingGlow = new BuildingSetGlowEvent (typeof(AdventurersGuild_lvl0), false);

        List<Vector4> outpostRegionList = new List<Vector4> ();
        outpostRegionList.Add(new Vector4 (9f, 9f, 10.5f, 12f));

        List<Vector3> outpostArrowList = new List<Vector3> ();
        outpostArrowList.Add(new Vector3 (11f, 10f, 1f));

        UIShowAdvisorHandPanelEvent outpostEvent = new UIShowAdvisorHandPanelEvent (outpostRegionList, outpostArrowList, TextManager.getTextManager().GetText("Advisor_Outpost_Click"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(UIShowBuildingPanelEvent)), new List<GameEvent>(new GameEvent[] {equippedEvent, buildingGlow }), new TypeWrapper(GetType ()));

        BuildingSetGlowEvent buildingGlow2 = new BuildingSetGlowEvent (typeof(AdventurersGuild_lvl0), true);


        // The opening step gets an empty region list, one arrow and an empty TypeWrapper, so no
        // event type is named for it.
        List<Vector4> explainationRegionList = new List<Vector4> ();

        List<Vector3> explanationArrowList = new List<Vector3> ();
        explanationArrowList.Add(new Vector3 (16f, 0f, -1f));


        UIShowAdvisorHandPanelEvent explanationEvent = new UIShowAdvisorHandPanelEvent (explainationRegionList, explanationArrowList, TextManager.getTextManager().GetText("Advisor_Intro_Money"), new Vector3(1f, 1f, -1f), new TypeWrapper(), new List<GameEvent>(new GameEvent[] {outpostEvent, buildingGlow2 }), new TypeWrapper(GetType ()));

        EventManager.AddEvent (explanationEvent);
    }
}
