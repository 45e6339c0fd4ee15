/*
 * Defines the quest tied to TutorialDungeon02, handled by TutorialQuestHandler and set both active
 * and hidden. The constructor registers the events to run on completion. DoCompletionToast shows a
 * completion toast that holds two advisor speech panels.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutorialDungeon02Quest : QuestBase
{
	public TutorialDungeon02Quest()
	{
        dungeonType = typeof(TutorialDungeon02);
        questHandlerType = typeof(TutorialQuestHandler);

        // Registered in this order: queue the third tutorial quest, and demolish this dungeon's
        // building. Then spawn the tutorial guild, home and third dungeon buildings, and switch
        // the kingdom to the Building state. Finally add and complete one advisor quest, then add
        // the next.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(TutorialDungeon03Quest) });
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon02_Building) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(AdventurersGuild_Tutorial) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(HumanHome_Tutorial) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(TutorialDungeon03_Building) });
        AddCompletionEvent(typeof(SetStateEvent), new object[] { KingdomState.Building });
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorial2Quest) });
        AddCompletionEvent(typeof(QuestCompleteEvent), new object[] { typeof(AdvisorTutorial2Quest) });
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorial3Quest) });

        active = true;
        hidden = true;

        name = "Tutorial02";
        description = "---";
	}

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();

        // The advisor sprite is loaded once, and each speech panel is given its own CloneSprite
        // result rather than the loaded sprite itself.
        SpriteBase hobmonAdvisor = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0, 0, 128, 128), 3, 3);
        list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message001"), SpriteLoader.GetSpriteLoader().CloneSprite(hobmonAdvisor, 3, 3)));
        list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message002"), SpriteLoader.GetSpriteLoader().CloneSprite(hobmonAdvisor, 3, 3)));

        // Both speech panels go inside one text panel, which is sent as a single UIToastAddEvent.
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Dungeon_Tut_Completion"), list)));
    }
}
