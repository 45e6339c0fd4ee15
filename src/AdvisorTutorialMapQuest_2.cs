/*
 * Queues the longer map walkthrough as a nine-step chain of advisor panels, or eight steps when
 * the kingdom is already in the Map state. Each step is built before the step that precedes it and
 * is passed in as that step's follow-up. The chain runs from mapQuitEvent, which carries
 * questComplete, back through journalTab, seeFull, seeAllParty, seeHero, hud and questMarkCircle
 * to directionQuestEvent. Only the head is enqueued: directionQuestEvent in the Map state,
 * otherwise a tavern step whose follow-ups are directionQuestEvent and a false-flag tavern glow.
 */
using UnityEngine;
using System.Collections.Generic;
public class AdvisorTutorialMapQuest_2 : AdvisorTutorialBaseQuest
{

    public AdvisorTutorialMapQuest_2() : base()
    {
        hidden = true;
        active = true;
        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast ();

        QuestCompleteEvent questComplete = new QuestCompleteEvent (GetType ());

        // The five text steps from here up to seeHero have empty region lists and one arrow each.
        // Only the second coordinate of the arrow changes between them.
        List<Vector4> mapQuitRegionList = new List<Vector4>();

        List<Vector3> mapQuitArrowList = new List<Vector3>();
        mapQuitArrowList.Add(new Vector3 (16f, 1.9f, -1f));

        // mapQuitEvent is the tail of the chain, and it alone takes questComplete.
        UIShowAdvisorHandPanelEvent mapQuitEvent = new UIShowAdvisorHandPanelEvent (mapQuitRegionList, mapQuitArrowList, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message09"), new Vector3(1f, 1f, -1f), new TypeWrapper(), questComplete, new TypeWrapper(GetType ()));

        List<Vector4> journalTabRegionList = new List<Vector4>();

        List<Vector3> journalTabArrowList = new List<Vector3>();
        journalTabArrowList.Add(new Vector3 (16f, 3f, -1f));

        UIShowAdvisorHandPanelEvent journalTabEvent = new UIShowAdvisorHandPanelEvent (journalTabRegionList, journalTabArrowList, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message08"), new Vector3(1f, 1f, -1f), new TypeWrapper(), mapQuitEvent, new TypeWrapper(GetType ()));

        List<Vector4> seeFullRegionList = new List<Vector4>();

        List<Vector3> seeFullArrowList = new List<Vector3>();
        seeFullArrowList.Add(new Vector3 (16f, 8.5f, -1f));

        UIShowAdvisorHandPanelEvent seeFullEvent = new UIShowAdvisorHandPanelEvent (seeFullRegionList, seeFullArrowList, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message07"), new Vector3(1f, 1f, -1f), new TypeWrapper(), journalTabEvent, new TypeWrapper(GetType ()));

        List<Vector4> seeAllPartyRegionList = new List<Vector4>();

        List<Vector3> seeAllPartyArrowList = new List<Vector3>();
        seeAllPartyArrowList.Add(new Vector3 (16f, 13.5f, -1f));

        UIShowAdvisorHandPanelEvent seeAllPartyEvent = new UIShowAdvisorHandPanelEvent (seeAllPartyRegionList, seeAllPartyArrowList, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message06"), new Vector3(1f, 1f, -1f), new TypeWrapper(), seeFullEvent, new TypeWrapper(GetType ()));

        List<Vector4> seeHeroRegionList = new List<Vector4>();

        List<Vector3> seeHeroArrowList = new List<Vector3>();
        seeHeroArrowList.Add(new Vector3 (16f, 15.5f, -1f));

        UIShowAdvisorHandPanelEvent seeHeroEvent = new UIShowAdvisorHandPanelEvent (seeHeroRegionList, seeHeroArrowList, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message05"), new Vector3(1f, 1f, -1f), new TypeWrapper(), seeAllPartyEvent, new TypeWrapper(GetType ()));

        List<Vector4> hudRegionList = new List<Vector4>();

        List<Vector3> hudArrowList = new List<Vector3>();

        // hudEvent has no region and no arrow, the only step in this chain without either.
        UIShowAdvisorHandPanelEvent hudEvent = new UIShowAdvisorHandPanelEvent (hudRegionList, hudArrowList, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message04"), new Vector3(1f, 1f, -1f), new TypeWrapper(), seeHeroEvent, new TypeWrapper(GetType ()));

        List<Vector4> questMarkCircleRegionList = new List<Vector4>();
        questMarkCircleRegionList.Add(new Vector4 (21f, 2f, 26f, 5f));

        List<Vector3> questMarkCircleArrowList = new List<Vector3>();
        questMarkCircleArrowList.Add(new Vector3 (16f, 2f, -1f));

        // Uses the same region, arrow and SetDungeonEvent type as the quest-mark step in
        // AdvisorTutorial3Quest, but with different text and a single follow-up.
        UIShowAdvisorHandPanelEvent questMarkCircleEvent = new UIShowAdvisorHandPanelEvent (questMarkCircleRegionList, questMarkCircleArrowList, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message03"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(SetDungeonEvent)), hudEvent, new TypeWrapper(GetType ()));

        // These false-flag events for StimulateEconomyQuest and StimulateEconomyQuest02 are handed
        // on with questMarkCircleEvent after the direction step. Their true-flag counterparts go
        // into that step's onShowFireEventList below.
        BuildingSetGlowEvent questUnglow1 = new BuildingSetGlowEvent(typeof(StimulateEconomyQuest), false);

        BuildingSetGlowEvent questUnglow2 = new BuildingSetGlowEvent(typeof(StimulateEconomyQuest02), false);

        // The only step in this chain with two regions and two arrows.
        List<Vector4> directionQuestRegionList = new List<Vector4>(new Vector4[]{
            new Vector4 (5.6f, 12f, 6.6f, 13f),
            new Vector4 (12.1f, 7.8f, 13.1f, 8.8f)} );

        List<Vector3> directionQuestArrowList = new List<Vector3>();
        directionQuestArrowList.Add(new Vector3 (1f, 11f, -1f));
        directionQuestArrowList.Add(new Vector3 (7.5f, 7f, -1f));

        UIShowAdvisorHandPanelEvent directionQuestEvent = new UIShowAdvisorHandPanelEvent (directionQuestRegionList, directionQuestArrowList, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message02"), new Vector3(1f, 17f, 1f), new TypeWrapper(typeof(ShowQuestInfoEvent)), new List<GameEvent>(new GameEvent[] { questMarkCircleEvent, questUnglow1, questUnglow2 }), new TypeWrapper(GetType ()));

        // Built before the branch but used only in the tavern path.
        BuildingSetGlowEvent tavernGlow = new BuildingSetGlowEvent(typeof(Tavern), false);

        BuildingSetGlowEvent questGlow1 = new BuildingSetGlowEvent(typeof(StimulateEconomyQuest), true);

        BuildingSetGlowEvent questGlow2 = new BuildingSetGlowEvent(typeof(StimulateEconomyQuest02), true);

        directionQuestEvent.onShowFireEventList = new List<GameEvent> (new GameEvent[] { questGlow1, questGlow2 });

        // In the Map state, start at the direction step and skip the tavern introduction.
        if (KingdomManager.kingdom.CurrentState == KingdomState.Map) {
            EventManager.AddEvent (directionQuestEvent);
        } else {
            //Tavern Introduction

            List<Vector3> tavernIntroArrowList = new List<Vector3> ();
            tavernIntroArrowList.Add(new Vector3 (14.6f, 7f, 1f));

            List<Vector4> tavernIntroRegionList = new List<Vector4> ();
            tavernIntroRegionList.Add(new Vector4 (11.5f, 7f, 15f, 10f));

            // The same tavern step as in AdvisorTutorialMapQuest, except that its follow-ups
            // continue into directionQuestEvent instead of completing the quest.
            UIShowAdvisorHandPanelEvent tavernIntroEvent = new UIShowAdvisorHandPanelEvent (tavernIntroRegionList, tavernIntroArrowList, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message01"), new Vector3(1f, 1f, 1f), new TypeWrapper(typeof(MapEnteredEvent)), new List<GameEvent>(new GameEvent[] { directionQuestEvent, tavernGlow }), new TypeWrapper(GetType ()));

            // A new true-flag tavern glow goes into onShowFireEventList, separate from the
            // false-flag tavernGlow among the follow-ups.
            tavernIntroEvent.onShowFireEventList = new List<GameEvent>(new GameEvent[] { new BuildingSetGlowEvent(typeof(Tavern), true) } );

            EventManager.AddEvent (tavernIntroEvent);
        }
    }
}
