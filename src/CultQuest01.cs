/*
 * Active, visible quest that is completed by finishing CultDungeon once. Completion spawns the
 * steel hall and berserker dungeon buildings and queues three follow-up quests. The reward is
 * shown as an unlocked dungeon, with a custom sprite and tooltip.
 */
using UnityEngine;

public class CultQuest01 : VictoryQuestBase
{
    public CultQuest01()
    {
		buildingPos = new Vector2(17.5f, 8f);

		dungeonGoal.Add(typeof(CultDungeon), 1);

		active = true;

		hidden = false;

		anyOneDungeon = false;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(SteelHallDungeon_Building) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(BerserkerDungeon_Building) });

		AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(SteelHallQuest01) });
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(SteelHallQuestBasic01) });
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BerserkerCampQuest01) });

		name = TextManager.getTextManager().GetText("Quest_Cult01_Name");
		description = TextManager.getTextManager().GetText("Quest_Cult01_Description");
		customRewardSpriteNum = 21507;
		customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
	}
}
