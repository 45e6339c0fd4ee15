/*
 * A hidden, active victory quest for the Tinker class with a dungeon goal of SilverTinkerDungeon
 * at 1 and a reward of 400. Six BlackSmith item types go in prepList, with prepListBan false. On
 * completion it queues TinkerQuest_03 through a QuestQueueEvent. DoCompletionToast wraps one text
 * panel in a quest toast and sends it as a UIToastAddEvent.
 */
using System.Collections.Generic;

public class TinkerQuest_02 : VictoryQuestBase {
	
	public TinkerQuest_02() {

		active = true;
		hidden = true;
		prepListBan = false;
		prepList.Add(typeof(BlackSmith_BearMace));
		prepList.Add(typeof(BlackSmith_ReallyBigSword));
		prepList.Add(typeof(BlackSmith_Sword));
		prepList.Add(typeof(BlackSmith_Shield));
		prepList.Add(typeof(BlackSmith_Badge));
		prepList.Add(typeof(BlackSmith_Whistle));
		
		classList.Add( typeof( ClassTinker ) );
		
		reward = 400;
		
		dungeonGoal.Add(typeof(SilverTinkerDungeon), 1);
		
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(TinkerQuest_03));
		
		name = TextManager.getTextManager().GetText("Quest_Tinker02_Name");
		description = TextManager.getTextManager().GetText("Quest_Tinker02_Description");
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> infoList = new List<ToastInfoPanelBase>();
		infoList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Tinker02_Completion")));
		
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoList)));
	}
}
