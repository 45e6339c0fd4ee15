/*
 * Hidden victory quest for a male human Thief that needs one clear of GoldThiefDungeon. It carries
 * a hint from the Thief03 class-challenge key, queues nothing further, and its toast shows the
 * Thief03 completion text.
 */
using System.Collections.Generic;

public class ThiefQuest_03 : VictoryQuestBase
{
	public ThiefQuest_03()
	{
		this.active = true;
		this.hidden = true;
		this.classList.Add(typeof(ClassThief));
		this.raceList.Add(typeof(RaceHuman));
		this.prepListBan = false;
		this.dungeonGoal.Add(typeof(GoldThiefDungeon), 1);
		this.forceMale = true;
		this.name = TextManager.getTextManager().GetText("Quest_Thief03_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Thief03_Description");
		this.hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Thief03");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Thief03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
