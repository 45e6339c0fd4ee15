/*
 * The Tinker quest that TinkerQuest_02 queues: hidden and active, with a dungeon goal of
 * GoldTinkerDungeon at 1, no reward and no completion event set here. Its completion toast is one
 * text panel inside a quest toast, queued as a UIToastAddEvent.
 */
using System.Collections.Generic;

public class TinkerQuest_03 : VictoryQuestBase {
	
	public TinkerQuest_03() {
		
		active = true;
		hidden = true;
		
		classList.Add( typeof( ClassTinker ) );
		prepListBan = false;
		
		dungeonGoal.Add(typeof(GoldTinkerDungeon), 1);

		name = TextManager.getTextManager().GetText("Quest_Tinker03_Name");
		description = TextManager.getTextManager().GetText("Quest_Tinker03_Description");
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> infoList = new List<ToastInfoPanelBase>();
		infoList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Tinker03_Completion")));
		
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoList)));
	}
}
