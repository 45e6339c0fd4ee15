/*
 * Hidden victory quest for a male human Thief in SilverThiefDungeon, with the prep list not
 * banned. It rewards a BalancedSwordItem. Completion queues ThiefQuest_03_Intro and shows a quest
 * toast with the Thief02 completion text.
 */
using System.Collections.Generic;

public class ThiefQuest_02 : VictoryQuestBase
{
	public ThiefQuest_02()
	{
		this.active = true;
		this.hidden = true;
		this.classList.Add(typeof(ClassThief));
		this.raceList.Add(typeof(RaceHuman));
		this.prepListBan = false;
		this.rewardItem = new BalancedSwordItem();
		// This quest names its dungeon through dungeonType, whereas ThiefQuest_03 uses a
		// dungeonGoal count.
		this.dungeonType = typeof(SilverThiefDungeon);
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(ThiefQuest_03_Intro)
		});
		this.forceMale = true;
		this.name = TextManager.getTextManager().GetText("Quest_Thief02_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Thief02_Description");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Thief02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
