/*
 * Defines an active, hidden quest for ClassTransmuter with six listed preparations, a reward of
 * 400 and a goal of SilverTransmuterDungeon with a count of 1. On completion it shows a toast
 * holding one text panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class TransmuterQuest_02 : VictoryQuestBase
{
	public TransmuterQuest_02()
	{
		this.active = true;
		this.hidden = true;
		this.prepListBan = false;
		this.prepList.Add(typeof(GlyphMagnet_Fireball));
		this.prepList.Add(typeof(GlyphMagnet_Extra));
		this.prepList.Add(typeof(GlyphMagnet_Defend));
		this.prepList.Add(typeof(PickupSwap_HealthForAttack));
		this.prepList.Add(typeof(PickupSwap_AttackForMana));
		this.prepList.Add(typeof(PickupSwap_ManaForHealth));
		this.classList.Add(typeof(ClassTransmuter));
		this.reward = 400;
		// dungeonGoal pairs a dungeon type with a number; here that number is 1.
		this.dungeonGoal.Add(typeof(SilverTransmuterDungeon), 1);
		this.name = TextManager.getTextManager().GetText("Quest_Transmuter02_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Transmuter02_Description");
	}

	public override void DoCompletionToast()
	{
		// The completion text goes into a single text panel inside a quest panel. The toast is
		// queued as a UIToastAddEvent rather than shown directly.
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Transmuter02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
