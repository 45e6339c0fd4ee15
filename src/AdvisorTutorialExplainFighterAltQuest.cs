/*
 * On its toast, opens the panel of the first AdventurersGuild_lvl1 building found and queues one
 * advisor panel whose follow-up completes this quest. The constructor uses AddCompletionEvent to
 * register spawn events for the three StartingDungeon buildings. It also registers queue events
 * for TaxidermistQuestAlt and the three StartDungeonQuest types. The toast matches
 * AdvisorTutorialExplainFighterQuest line for line; only these registrations differ.
 */
using UnityEngine;
using System.Collections.Generic;
public class AdvisorTutorialExplainFighterAltQuest : AdvisorTutorialBaseQuest
{

    public AdvisorTutorialExplainFighterAltQuest() : base()
    {
        hidden = true;
        active = true;

        AddCompletionEvent (typeof(DungeonBuildingSpawnEvent),new object[]{ typeof(StartingDungeon01_Building)});
        AddCompletionEvent (typeof(DungeonBuildingSpawnEvent),new object[]{ typeof(StartingDungeon02_Building)});
        AddCompletionEvent (typeof(DungeonBuildingSpawnEvent),new object[]{ typeof(StartingDungeon03_Building)});

        AddCompletionEvent (typeof(QuestQueueEvent), new object[] { typeof(TaxidermistQuestAlt)});
        AddCompletionEvent (typeof(QuestQueueEvent), new object[] { typeof(StartDungeonQuest01)});
        AddCompletionEvent (typeof(QuestQueueEvent), new object[] { typeof(StartDungeonQuest02)});
        AddCompletionEvent (typeof(QuestQueueEvent), new object[] { typeof(StartDungeonQuest03)});

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast ();

        BuildingBase guild = null;

        // Matches by exact type and stops at the first hit. If no such guild exists, the building
        // panel is not opened, but the advisor panel is still queued.
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings) {
            if (building.GetType () == typeof(AdventurersGuild_lvl1)) {
                guild = building;
                break;
            }
        }

        if (guild != null) {
            EventManager.AddEvent (new UIShowBuildingPanelEvent (guild));
        }


        QuestCompleteEvent questComplete = new QuestCompleteEvent (GetType ());


        List<Vector4> establishedRegionList = new List<Vector4> ();
        establishedRegionList.Add (new Vector4 (21f, 11.5f, 22f, 12.5f));

        List<Vector3> establishedArrowList = new List<Vector3> ();
        establishedArrowList.Add (new Vector3 (16f, 11.5f, -1f));

        // A single step with one region and one arrow. Its third Vector3 differs from the (1, 1,
        // -1) used by most other steps.
        UIShowAdvisorHandPanelEvent establishedEvent = new UIShowAdvisorHandPanelEvent (establishedRegionList, establishedArrowList, TextManager.getTextManager().GetText("Advisor_Fighter_Explain"), new Vector3 (1, 16.866667f, -1), new TypeWrapper (), questComplete, new TypeWrapper (GetType ()));
        EventManager.AddEvent (establishedEvent);
    }
}
