/*
 * On its toast, opens the building panel of the first AdventurersGuild_lvl1 in the kingdom, if
 * there is one. It then queues a single advisor panel step whose follow-up completes this quest.
 * Through AddCompletionEvent, it registers a queue event for TaxidermistQuest and a spawn event
 * for TutorialDungeon04_Building.
 */
using UnityEngine;
using System.Collections.Generic;
public class AdvisorTutorialExplainFighterQuest : AdvisorTutorialBaseQuest
{

    public AdvisorTutorialExplainFighterQuest() : base()
    {
        hidden = true;
        active = true;
        AddCompletionEvent (typeof(QuestQueueEvent), new object[] { typeof(TaxidermistQuest)});
        AddCompletionEvent (typeof(DungeonBuildingSpawnEvent), new object[]{ typeof(TutorialDungeon04_Building)});

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast ();

        BuildingBase guild = null;

        foreach (BuildingBase building in KingdomManager.kingdom.Buildings) {
            if (building.GetType () == typeof(AdventurersGuild_lvl1)) {
                guild = building;
                break;
            }
        }

        // The building panel event is queued before the advisor event, so it reaches EventManager
        // first.
        if (guild != null) {
            EventManager.AddEvent (new UIShowBuildingPanelEvent (guild));
        }


        QuestCompleteEvent questComplete = new QuestCompleteEvent (GetType ());


        List<Vector4> establishedRegionList = new List<Vector4> ();
        establishedRegionList.Add (new Vector4 (21f, 11.5f, 22f, 12.5f));

        List<Vector3> establishedArrowList = new List<Vector3> ();
        establishedArrowList.Add (new Vector3 (16f, 11.5f, -1f));

        // A single step with one region and one arrow, taking questComplete directly as its
        // follow-up.
        UIShowAdvisorHandPanelEvent establishedEvent = new UIShowAdvisorHandPanelEvent (establishedRegionList, establishedArrowList, TextManager.getTextManager().GetText("Advisor_Fighter_Explain"), new Vector3 (1, 16.866667f, -1), new TypeWrapper (), questComplete, new TypeWrapper (GetType ()));
        EventManager.AddEvent (establishedEvent);
    }
}
