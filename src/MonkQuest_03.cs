/*
 * Hidden, active victory quest for the monk in the GoldMonkDungeon that closes the chain queued by
 * MonkQuest_02.
 */
using System.Collections.Generic;
using UnityEngine;

public class MonkQuest_03 : VictoryQuestBase
{
	public MonkQuest_03()
	{
		active = true;
		hidden = true;
		classList.Add (typeof(ClassMonk));
		// Set to false as in MonkQuest_01; this quest lists no preparations of its own.
		prepListBan = false;
		dungeonType = typeof (GoldMonkDungeon);
		name =  TextManager.getTextManager().GetText("Quest_Monk03_Name");
		description = TextManager.getTextManager().GetText("Quest_Monk03_Description");
		buildingPos = new Vector2 (9.2f,3f);
	}

	/// <summary>
	/// Same toast pattern as MonkQuest_02, using this quest's completion text.
	/// </summary>
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> addedInfo = new List<ToastInfoPanelBase>();

		addedInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Monk03_Completion")));
		EventManager.AddEvent (new UIToastAddEvent (ToastQuestPanel.CreateNew (this, addedInfo)));
	}
}
