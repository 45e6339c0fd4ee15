/*
 * Sets up an active, visible quest that needs one clear of BridgeTrollDungeon, with anyOneDungeon
 * false. Completing it spawns the MinotaurDungeon_Building and SpawnCaveDungeon_Building buildings
 * and queues LabyrinthQuest01 and SpawnCaveQuest01. Its reward shows a custom sprite with a
 * dungeon-unlock tooltip.
 */
using UnityEngine;
public class BridgeTrollQuest01 : VictoryQuestBase
{
	public BridgeTrollQuest01() : base()
	{
		buildingPos = new Vector2(3.5f, 11.2f);
		dungeonGoal.Add(typeof(BridgeTrollDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] {typeof(MinotaurDungeon_Building)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] {typeof(SpawnCaveDungeon_Building)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] {typeof(LabyrinthQuest01)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] {typeof(SpawnCaveQuest01)});
		name = TextManager.getTextManager().GetText("Quest_BridgeTroll01_Name");
		description = TextManager.getTextManager().GetText("Quest_BridgeTroll01_Description");
		customRewardSpriteNum = 21507;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
	}
}
