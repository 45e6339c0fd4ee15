/*
 * Defines an active, hidden ClassTransmuter quest with a goal of GoldTransmuterDungeon and a
 * one-panel completion toast. Unlike the second quest, it sets no reward and lists no
 * preparations.
 */
using System.Collections.Generic;
using UnityEngine;

public class TransmuterQuest_03 : VictoryQuestBase
{
	public TransmuterQuest_03()
	{
		this.active = true;
		this.hidden = true;
		this.classList.Add(typeof(ClassTransmuter));
		this.prepListBan = false;
		this.dungeonGoal.Add(typeof(GoldTransmuterDungeon), 1);
		this.name = TextManager.getTextManager().GetText("Quest_Transmuter03_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Transmuter03_Description");
	}

	public override void DoCompletionToast()
	{
		// The toast is built the same way as in the other Transmuter quest; only the text key
		// differs.
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Transmuter03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
