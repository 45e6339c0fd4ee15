/*
 * Sets up a hidden item quest in ThiefGatewayDungeon tied to TransmuterRockHeartItem and handled
 * by ItemQuestHandler. Unlike the first two Transmuter quests, it registers no completion event.
 * Its completion toast adds a second toast, a class panel for ClassTransmuter.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindTransmuterBoss3Quest : ItemQuestBase
{
	public FindTransmuterBoss3Quest()
	{
		base.active = true;
		base.setPiece = typeof(FindTransmuterBoss3SetPiece);
		base.dungeonType = typeof(ThiefGatewayDungeon);
		base.questHandlerType = typeof(ItemQuestHandler);
		base.item = typeof(TransmuterRockHeartItem);
		base.hidden = true;
		// Name and description are looked up through TextManager when the quest is constructed.
		base.name = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss3_Name");
		base.description = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss3_Description");
		base.buildingPos = new Vector2(8.7f, 5.7f);
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuterBoss3_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
		// This second toast is a class panel built from a new ClassTransmuter, with null in place
		// of an info panel list.
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassTransmuter(), null)));
	}
}
