/*
 * Hidden, active victory quest limited to the Crusader class and the Goblin race, completed by one
 * run of GoldCrusaderDungeon. It also has hint text and a single-panel completion toast.
 */
using System.Collections.Generic;

public class CrusaderQuest_03 : VictoryQuestBase
{
	public CrusaderQuest_03()
	{
		active = true;
		hidden = true;
		classList.Add(typeof(ClassCrusader));
		raceList.Add(typeof(RaceGoblin));
		prepListBan = false;
		dungeonGoal.Add(typeof(GoldCrusaderDungeon), 1);
		name = TextManager.getTextManager().GetText("Quest_Crusader03_Name");
		description = TextManager.getTextManager().GetText("Quest_Crusader03_Description");
		// No reward is set in this constructor.
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Crusader03");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Crusader03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
