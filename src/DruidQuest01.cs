/*
 * Sets up an active, visible quest whose goal is the druid dungeon with a count of one; on
 * completion it spawns the minotaur dungeon building and queues the first labyrinth quest.
 */
using UnityEngine;

public class DruidQuest01: VictoryQuestBase
{
    public DruidQuest01()
    {
        dungeonGoal.Add(typeof(DruidDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(MinotaurDungeon_Building)});
        AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(LabyrinthQuest01)});
        name = TextManager.getTextManager().GetText("Quest_Druid01_Name");
        description = TextManager.getTextManager().GetText("Quest_Druid01_Description");
        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
