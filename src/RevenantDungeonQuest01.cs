/*
 * A visible, active victory quest whose goal pairs RevenantDungeon with a count of 1. On
 * completion it queues FindNagaQuest and BonusSlimeMultiQuest and spawns the SlimePitDungeon
 * building.
 */
using System;
using UnityEngine;

[Serializable]
public class RevenantDungeonQuest01 : VictoryQuestBase
{
	public RevenantDungeonQuest01()
	{
		buildingPos = new Vector2(8.2f, 3f);
		dungeonGoal.Add(typeof(RevenantDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(FindNagaQuest));
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(BonusSlimeMultiQuest));
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(SlimePitDungeon_Building));
		name = TextManager.getTextManager().GetText("Quest_RevenantDungeon01_Name");
		description = TextManager.getTextManager().GetText("Quest_RevenantDungeon01_Description");
		customRewardSpriteNum = 21507;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
		customRewardSpriteNum = 21507;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
	}
}
