using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Hidden tutorial quest for the third dungeon, completed by the tutorial handler. Finishing it
/// removes the third dungeon and starts the fighter advisor, which leads to the taxidermist.
/// </summary>
public class TutorialDungeon03Quest : QuestBase
{
	public TutorialDungeon03Quest()
	{
        dungeonType = typeof(TutorialDungeon03);
        questHandlerType = typeof(TutorialQuestHandler);

        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon03_Building) });
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorialExplainFighterQuest) });

        active = true;
        hidden = true;

        name = "Tutorial03";
        description = "---";
	}

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();

        SpriteBase hobmonAdvisor = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0, 0, 128, 128), 3, 3);
        list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_Dungeon03_message001"), hobmonAdvisor));

        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Dungeon_Tut_Completion"), list)));
    }
}
