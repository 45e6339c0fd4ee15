/*
 * Hidden, active quest that targets the first thief den levels and, on completion, queues the next
 * den quest and the Thief-class follow-ups. It lists levels 1 to 3 with anyOneBuilding set.
 * DoCompletionToast announces the Thief class.
 */
using UnityEngine;

public class ThiefDenQuest1 : BuildingQuestBase
{
	public ThiefDenQuest1()
	{
		this.buildings.Add(typeof(ThiefDen_lvl1));
		this.buildings.Add(typeof(ThiefDen_lvl2));
		this.buildings.Add(typeof(ThiefDen_lvl3));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		// Three follow-ups are queued: EasyThiefQuest, ThiefDenQuest2 (which tracks levels 2 and
		// 3), and VetoSlotMultiQuest_Thief.
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(EasyThiefQuest)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(ThiefDenQuest2)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(VetoSlotMultiQuest_Thief)
		});
	}

	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassThief(), null)));
	}
}
