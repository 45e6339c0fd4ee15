/*
 * The toast ends TutorialDungeon02Quest and TutorialDungeon03Quest without reward, demolishes
 * their two buildings, and queues an advisor sequence. The sequence is built in reverse: an
 * upgrade step ending in questComplete, then a guild-click step, then a money explanation carrying
 * the true-flag glow on AdventurersGuild_lvl0. A live-fire intro panel with no regions or arrows
 * heads the sequence. The constructor registers the same four events through AddCompletionEvent.
 * DoCompletion clears the two dungeon quests' completion events before the base completion runs.
 */
using UnityEngine;
using System.Collections.Generic;
public class AdvisorTutorialLiveFireQuest : AdvisorTutorialBaseQuest
{

    public AdvisorTutorialLiveFireQuest() : base()
    {
        hidden = true;
        active = true;
        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";

        AddCompletionEvent (typeof(QuestCompleteWithoutRewardEvent),new object[]{ typeof(TutorialDungeon02Quest)});
        AddCompletionEvent (typeof(QuestCompleteWithoutRewardEvent), new object[] { typeof(TutorialDungeon03Quest)});
        AddCompletionEvent (typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon03_Building)});
        AddCompletionEvent (typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon02_Building)});
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast ();

        QuestCompleteEvent questComplete = new QuestCompleteEvent (GetType ());

        List<Vector4> equippedRegionList = new List<Vector4> ();
        equippedRegionList.Add(new Vector4 (21f, 4f, 26f, 7f));

        List<Vector3> equippedArrowList = new List<Vector3> ();
        equippedArrowList.Add(new Vector3 (16f, 3f, -1f));

        UIShowAdvisorHandPanelEvent equippedEvent = new UIShowAdvisorHandPanelEvent (equippedRegionList, equippedArrowList, TextManager.getTextManager().GetText("Advisor_Outpost_Upgrade"), new Vector3(1f, 1f, -1f), new TypeWrapper(typeof(BuildingUpgradeEvent)), questComplete, new TypeWrapper(GetType ()));

        List<Vector4> outpostRegionList = new List<Vector4> ();
        outpostRegionList.Add (new Vector4 (9f, 9f, 10.8f, 12f));

        List<Vector3> outpostArrowList = new List<Vector3> ();
        outpostArrowList.Add (new Vector3 (11f, 10f, 1f));

        // Unlike AdvisorTutorial4Quest, outpostEvent takes equippedEvent alone, so no false-flag
        // glow is handed on after it.
        UIShowAdvisorHandPanelEvent outpostEvent = new UIShowAdvisorHandPanelEvent (outpostRegionList, outpostArrowList, TextManager.getTextManager().GetText("Advisor_Outpost_Click"), new Vector3 (1f, 1f, -1f), new TypeWrapper(typeof(UIShowBuildingPanelEvent)), equippedEvent, new TypeWrapper(GetType ()));

        BuildingSetGlowEvent buildingGlow = new BuildingSetGlowEvent (typeof(AdventurersGuild_lvl0), true);


        List<Vector4> explainationRegionList = new List<Vector4> ();

        List<Vector3> explanationArrowList = new List<Vector3> ();
        explanationArrowList.Add(new Vector3 (16f, 0f, -1f));

        UIShowAdvisorHandPanelEvent explanationEvent = new UIShowAdvisorHandPanelEvent (explainationRegionList, explanationArrowList, TextManager.getTextManager().GetText("Advisor_Intro_Money"), new Vector3(1f, 1f, -1f), new TypeWrapper (), new List<GameEvent>(new GameEvent[] { outpostEvent, buildingGlow }), new TypeWrapper (GetType ()));

        // These four events are queued before the advisor intro, so they sit ahead of it in
        // EventManager.
        EventManager.AddEvent(new QuestCompleteWithoutRewardEvent (typeof (TutorialDungeon02Quest)));
        EventManager.AddEvent(new QuestCompleteWithoutRewardEvent (typeof (TutorialDungeon03Quest)));

        EventManager.AddEvent(new DungeonBuildingDemolishEvent (typeof(TutorialDungeon03_Building)));
        EventManager.AddEvent(new DungeonBuildingDemolishEvent (typeof(TutorialDungeon02_Building)));

        // Head of the chain, built inline. Its region and arrow lists are empty, so this panel
        // points at nothing, and its only follow-up is explanationEvent.
        EventManager.AddEvent(new UIShowAdvisorHandPanelEvent (new List<Vector4>(), new List<Vector3>(), TextManager.getTextManager().GetText("Advisor_Intro_LiveFire"), new Vector3(1f, 1f, -1f), new TypeWrapper (), explanationEvent, new TypeWrapper (GetType ())));
    }

    public override void DoCompletion()
    {
        // Matches the two dungeon quest types exactly and strips their completion events. This
        // happens before base.DoCompletion queues UIAnimationEndedEvent and completes this quest.
        foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests) {
            if (quest.GetType () == typeof(TutorialDungeon02Quest) || quest.GetType () == typeof(TutorialDungeon03Quest)) {
                quest.ClearCompletionEvents ();
            }
        }

        base.DoCompletion ();
    }
}
