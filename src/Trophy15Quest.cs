/*
 * Trophy quest for 15 new trophies that queues three follow-ups on completion: Trophy16Quest,
 * Horatio15Quest_Intro and RandomQuest. It shows a toast of two plain text panels with no
 * portrait.
 */
using System.Collections.Generic;

public class Trophy15Quest : TrophyQuestBase
{
	public Trophy15Quest()
	{
		this.active = true;
		this.hidden = true;
		this.numTrophies = 15;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(Trophy16Quest)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(Horatio15Quest_Intro)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(RandomQuest)
		});
		this.name = "Trophy 15";
		this.description = "Find 15 new trophies";
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		// The first key has no 01 suffix, unlike the second key and the other trophy quests' keys.
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy15Quest_Completion")));
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy15Quest_Completion02")));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy15Quest_Heading"), list)));
	}
}
