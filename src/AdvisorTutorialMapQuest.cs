/*
 * Introduces the map through a single tavern step. Outside the Map state, it queues a panel whose
 * onShowFireEventList holds a true-flag tavern glow. That panel's follow-ups are questComplete and
 * a false-flag glow. If the kingdom is already in the Map state, the quest completes at once. The
 * constructor registers a QuestQueueEvent for AdvisorTutorialMapQuest_2.
 */
using UnityEngine;
using System.Collections.Generic;
public class AdvisorTutorialMapQuest : AdvisorTutorialBaseQuest
{

    public AdvisorTutorialMapQuest() : base()
    {
        hidden = true;
        active = true;
        AddCompletionEvent (typeof(QuestQueueEvent), new object[] {typeof(AdvisorTutorialMapQuest_2)});

        name = "AN ADVISOR QUEST";
        description = "USED TO SHOW HOW TO USE THE ADVISOR PANEL";
    }

    public override void DoAdditionToast()
    {
        base.DoAdditionToast ();

        QuestCompleteEvent questComplete = new QuestCompleteEvent (GetType ());

        BuildingSetGlowEvent tavernGlow = new BuildingSetGlowEvent(typeof(Tavern), false);

        List<Vector3> tavernIntroArrowList = new List<Vector3> ();
        tavernIntroArrowList.Add(new Vector3 (14.6f, 7f, 1f));

        List<Vector4> tavernIntroRegionList = new List<Vector4> ();
        tavernIntroRegionList.Add(new Vector4 (11.5f, 7f, 15f, 10f));

        UIShowAdvisorHandPanelEvent tavernIntroEvent = new UIShowAdvisorHandPanelEvent (tavernIntroRegionList, tavernIntroArrowList, TextManager.getTextManager().GetText("Advisor_MapTutorial_Message01"), new Vector3(1f, 1f, 1f), new TypeWrapper(typeof(MapEnteredEvent)), new List<GameEvent>(new GameEvent[] { questComplete, tavernGlow }), new TypeWrapper(GetType ()));

        // Set after construction, separately from the follow-up list passed to the constructor.
        tavernIntroEvent.onShowFireEventList = new List<GameEvent>(new GameEvent[] { new BuildingSetGlowEvent(typeof(Tavern), true) } );

        // In the Map state, the tavern step is skipped entirely.
        if (KingdomManager.kingdom.CurrentState != KingdomState.Map) {
            EventManager.AddEvent (tavernIntroEvent);
        } else {
            EventManager.AddEvent (questComplete);
        }
    }
}
