/*
 * Sets up a hidden item quest in GnomeDungeon tied to TransmuterStoneHeartItem and handled by
 * ItemQuestHandler. Its set piece gives that same item to the boss it spawns. Completion queues
 * FindTransmuterBoss2Quest and shows a single text toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindTransmuterBoss1Quest : ItemQuestBase
{
	public FindTransmuterBoss1Quest()
	{
		base.active = true;
		base.AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindTransmuterBoss2Quest));
		base.setPiece = typeof(FindTransmuterBoss1SetPiece);
		base.dungeonType = typeof(GnomeDungeon);
		base.questHandlerType = typeof(ItemQuestHandler);
		base.item = typeof(TransmuterStoneHeartItem);
		base.hidden = true;
		// Name and description are looked up through TextManager when the quest is constructed,
		// unlike the raw keys stored by the god quests.
		base.name = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss1_Name");
		base.description = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss1_Description");
		// buildingPos uses fractional coordinates, here 8 and 9.5.
		base.buildingPos = new Vector2(8f, 9.5f);
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuterBoss1_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
