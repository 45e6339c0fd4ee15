/*
 * Builds the advisor walkthrough for race and class selection as a chain of nested
 * UIShowAdvisorHandPanelEvent objects, then enqueues only the head of that chain through
 * EventManager.AddEvent. The chain is built back to front: the last step, which carries
 * questComplete, is created first. Each earlier step then receives the steps built before it as
 * its follow-up argument, together with a glow event. If an AdvisorTutorialLiveFireQuest is
 * already among the current quests, the chain is skipped and the quest completes at once.
 */
using UnityEngine;
using System.Collections.Generic;
public class AdvisorTutorial3Quest : AdvisorTutorialBaseQuest
{

    public AdvisorTutorial3Quest() : base()
    {
        hidden = true;
        active = true;
        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    /// <summary>
    /// Calls the base first, so handsShown is set before anything is queued. Nothing reaches
    /// EventManager until the branch at the end.
    /// </summary>
    public override void DoAdditionToast()
    {
        base.DoAdditionToast();

        // Shared terminal event: it ends the last panel step, or it is enqueued alone when the
        // live-fire quest is present.
        QuestCompleteEvent questComplete = new QuestCompleteEvent (GetType ());

        List<Vector4> campCityArrowRegionList = new List<Vector4> ();
        campCityArrowRegionList.Add(new Vector4 (23.7f, 2f, 26f, 5f));

        List<Vector3> campCityArrowList = new List<Vector3> ();
        campCityArrowList.Add(new Vector3 (16f, 1.85f, -1f));

        // Tail of the chain. It takes questComplete directly rather than a list, so it has a
        // single follow-up.
        UIShowAdvisorHandPanelEvent campCityEvent = new UIShowAdvisorHandPanelEvent (campCityArrowRegionList, campCityArrowList, TextManager.getTextManager().GetText("Advisor_RaceClass_Message05"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(GoPlayEvent)), questComplete, new TypeWrapper(GetType ()));

        UISetPlayButtonGlowEvent playButtonGlow = new UISetPlayButtonGlowEvent ();

        List<Vector4> classSelectTabRegionList = new List<Vector4> ();
        classSelectTabRegionList.Add(new Vector4 (0f, 0f, 20f, 15f));

        List<Vector3> classSelectTabArrowList = new List<Vector3> ();
        classSelectTabArrowList.Add(new Vector3 (11f, 10.5f, 1f));

        // The follow-up list pairs campCityEvent with the play-button glow event, so the next step
        // and its highlight are handed on together. The race step and the quest-mark step repeat
        // this pattern with their own glow events.
        UIShowAdvisorHandPanelEvent classSelectTabEvent = new UIShowAdvisorHandPanelEvent (classSelectTabRegionList, classSelectTabArrowList, TextManager.getTextManager().GetText("Advisor_RaceClass_Message04_alt"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(ClassChoiceEvent)), new List<GameEvent>(new GameEvent[] {campCityEvent, playButtonGlow }), new TypeWrapper(GetType ()));

        UISetClassButtonsGlowEvent classButtonGlow = new UISetClassButtonsGlowEvent ();

        List<Vector4> raceSelectTabRegionList = new List<Vector4> ();
        raceSelectTabRegionList.Add(new Vector4 (0f, 15f, 20f, 18f));

        List<Vector3> raceSelectTabArrowList = new List<Vector3> ();
        raceSelectTabArrowList.Add(new Vector3 (11f, 15f, 1f));

        UIShowAdvisorHandPanelEvent raceSelectTabEvent = new UIShowAdvisorHandPanelEvent (raceSelectTabRegionList, raceSelectTabArrowList, TextManager.getTextManager().GetText("Advisor_RaceClass_Message03"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(RaceChoiceEvent)), new List<GameEvent>(new GameEvent[] {classSelectTabEvent, classButtonGlow }), new TypeWrapper(GetType ()));

        UISetRaceButtonsGlowEvent raceButtonGlow = new UISetRaceButtonsGlowEvent ();

        List<Vector4> questMarkCircleRegionList = new List<Vector4> ();
        questMarkCircleRegionList.Add(new Vector4 (21f, 2f, 26f, 5f));

        List<Vector3> questMarkCircleArrowList = new List<Vector3> ();
        questMarkCircleArrowList.Add(new Vector3 (16f, 2f, -1f));

        // Names the SetDungeonEvent type. Its follow-ups are the race step and the race-button
        // glow event.
        UIShowAdvisorHandPanelEvent questMarkCircleEvent = new UIShowAdvisorHandPanelEvent (questMarkCircleRegionList, questMarkCircleArrowList, TextManager.getTextManager().GetText("Advisor_RaceClass_Message02"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(SetDungeonEvent)), new List<GameEvent>(new GameEvent[] {raceSelectTabEvent, raceButtonGlow }), new TypeWrapper(GetType ()));

        // This false-flag glow on TutorialDungeon03_Building is handed on after the info-box step.
        // The true-flag copy built below is handed on after the opening step.
        BuildingSetGlowEvent buildingGlow = new BuildingSetGlowEvent(typeof (TutorialDungeon03_Building), false);

        List<Vector3> infoBoxArrowList = new List<Vector3> ();
        infoBoxArrowList.Add (new Vector3 (8.5f, 6f, 1f));

        List<Vector4> infoBoxRegionList = new List<Vector4> ();
        infoBoxRegionList.Add (new Vector4 (6f, 6f, 8.3f, 8f));

        UIShowAdvisorHandPanelEvent infoBoxEvent = new UIShowAdvisorHandPanelEvent (infoBoxRegionList, infoBoxArrowList, TextManager.getTextManager().GetText("Advisor_RaceClass_Message01"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(ShowDungeonInfoEvent)), new List<GameEvent>(){ questMarkCircleEvent, buildingGlow }, new TypeWrapper(GetType ()));

        BuildingSetGlowEvent buildingGlow2 = new BuildingSetGlowEvent(typeof (TutorialDungeon03_Building), true);

        bool hasLiveFireQuest = false;

        // Uses an exact type comparison, so a subclass of AdvisorTutorialLiveFireQuest would not
        // set the flag.
        foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests) {
            if (quest.GetType () == typeof(AdvisorTutorialLiveFireQuest)) {
                hasLiveFireQuest = true;
            }
        }

        if (hasLiveFireQuest) {
            EventManager.AddEvent (questComplete);
        } else {
            List<Vector4> LiveFireRegionList = new List<Vector4> ();
            List<Vector3> LiveFireArrowList = new List<Vector3> ();

            // The opening panel has empty region and arrow lists and an empty TypeWrapper, unlike
            // the later steps. Its follow-ups are the info-box step and the true-flag glow.
            EventManager.AddEvent (new UIShowAdvisorHandPanelEvent (LiveFireRegionList, LiveFireArrowList, TextManager.getTextManager().GetText("Advisor_Intro_Longer"), new Vector3(1f, 1f, -1f), new TypeWrapper(), new List<GameEvent>(new GameEvent[] { infoBoxEvent, buildingGlow2 }), new TypeWrapper(GetType ())));
        }
    }
}
