using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sets up a hidden item quest in PriestGatewayDungeon tied to TransmuterIceHeartItem and handled
/// by ItemQuestHandler. Its set piece hands that item to the boss. Completion queues
/// FindTransmuterBoss3Quest and shows a single text toast.
/// </summary>
public class FindTransmuterBoss2Quest : ItemQuestBase
{
	public FindTransmuterBoss2Quest()
	{
		base.active = true;
		base.AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindTransmuterBoss3Quest));
		base.setPiece = typeof(FindTransmuterBoss2SetPiece);
		base.dungeonType = typeof(PriestGatewayDungeon);
		base.questHandlerType = typeof(ItemQuestHandler);
		base.item = typeof(TransmuterIceHeartItem);
		base.hidden = true;
		// Name and description are looked up through TextManager when the quest is constructed, so
		// they hold display text rather than keys.
		base.name = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss2_Name");
		base.description = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss2_Description");
		// buildingPos uses fractional coordinates, here 15.5 and 10.5.
		base.buildingPos = new Vector2(15.5f, 10.5f);
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuterBoss2_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
