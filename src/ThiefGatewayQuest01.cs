/*
 * Visible victory quest that needs one clear of ThiefGatewayDungeon, with Thief and Rogue as the
 * listed classes, and pays 250. On completion it spawns the RevenantDungeon building, queues
 * RevenantDungeonQuest01 and adds SokobanPuzzles. Its toast shows the quest panel with one
 * completion line.
 */
using System.Collections.Generic;
using UnityEngine;

public class ThiefGatewayQuest01 : VictoryQuestBase
{
	public ThiefGatewayQuest01()
	{
		this.buildingPos = new Vector2(9.2f, 4.2f);
		this.dungeonGoal.Add(typeof(ThiefGatewayDungeon), 1);
		this.active = true;
		this.hidden = false;
		// anyOneDungeon is off, although dungeonGoal holds a single entry here.
		this.anyOneDungeon = false;
		this.classList.Add(typeof(ClassThief));
		this.classList.Add(typeof(ClassRogue));
		// minClassCount of 2 equals the number of classes listed just above.
		this.minClassCount = 2;
		this.reward = 250;
		this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]
		{
			typeof(RevenantDungeon_Building)
		});
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(RevenantDungeonQuest01)
		});
		this.AddCompletionEvent(typeof(AddPuzzleEvent), new object[]
		{
			typeof(SokobanPuzzles)
		});
		this.name = TextManager.getTextManager().GetText("Quest_ThiefGateway01_Name");
		this.description = TextManager.getTextManager().GetText("Quest_ThiefGateway01_Description");
		// The custom reward sprite and the unlock-dungeon tooltip describe the
		// DungeonBuildingSpawnEvent completion reward.
		this.customRewardSpriteNum = 21507;
		this.customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_ThiefGateway01_Complete01")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
