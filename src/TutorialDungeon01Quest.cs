/*
 * Defines the hidden, active quest for the first tutorial dungeon, handled by
 * TutorialQuestHandler. Its completion events, added in order, queue TutorialDungeon02Quest,
 * demolish the first tutorial and live-fire buildings, spawn the second tutorial building, switch
 * the kingdom to Building and add AdvisorTutorial2Quest. DoCompletionToast shows a text toast
 * holding one image child.
 */
using System.Collections.Generic;

public class TutorialDungeon01Quest : QuestBase
{
	public TutorialDungeon01Quest()
	{
		dungeonType = typeof(TutorialDungeon01);
		questHandlerType = typeof(TutorialQuestHandler);
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(TutorialDungeon02Quest)});
		AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[]{typeof(TutorialDungeon01_Building)});
		AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[]{typeof(TutorialDungeonLiveFire_Building)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(TutorialDungeon02_Building)});
		AddCompletionEvent(typeof(SetStateEvent), new object[]{KingdomState.Building});
		AddCompletionEvent(typeof(QuestAddEvent), new object[]{typeof(AdvisorTutorial2Quest)});
		active = true;
		hidden = true;
		name = TextManager.getTextManager().GetText("Dungeon_Tut1_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Tut1_Desc");
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> childPanelList = new List<ToastInfoPanelBase>();
		// The list holds a single image toast, which is nested inside the completion text toast
		// queued below.
		childPanelList.Add(ToastInfoImagePanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message000_7"), SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(67589, 11.233334f, 7.5f)));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Dungeon_Tut_Completion"), childPanelList)));
	}
}
