/*
 * Hidden, active Crusader victory quest with a reward of 400, completed by one run of
 * SilverCrusaderDungeon, with six blacksmith types in its prep list.
 */
using System.Collections.Generic;

public class CrusaderQuest_02 : VictoryQuestBase
{
	public CrusaderQuest_02()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		prepList.Add(typeof(BlackSmith_BearMace));
		prepList.Add(typeof(BlackSmith_ReallyBigSword));
		prepList.Add(typeof(BlackSmith_Sword));
		prepList.Add(typeof(BlackSmith_Shield));
		prepList.Add(typeof(BlackSmith_Badge));
		prepList.Add(typeof(BlackSmith_Whistle));
		classList.Add(typeof(ClassCrusader));
		reward = 400;
		dungeonGoal.Add(typeof(SilverCrusaderDungeon), 1);
		name = TextManager.getTextManager().GetText("Quest_Crusader02_Name");
		description = TextManager.getTextManager().GetText("Quest_Crusader02_Description");
	}

	public override void DoCompletionToast()
	{
		// Completion shows one toast: a quest panel wrapping a single text panel, queued through
		// UIToastAddEvent.
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Crusader02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
