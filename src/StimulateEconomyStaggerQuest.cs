/*
 * Defines a hidden follow-up quest that completes after any one of the three starting dungeons is
 * cleared, because anyOneDungeon is set. Completion spawns the wizard and thief gateway dungeon
 * buildings and, for each, queues a find quest and the gateway's first quest. It reuses the
 * economy quest's name, description, info texts and map position.
 */
using UnityEngine;

public class StimulateEconomyStaggerQuest : VictoryQuestBase
{
	public StimulateEconomyStaggerQuest() : base()
	{
		active = true;
		hidden = true;

        dungeonGoal.Add(typeof(StartingDungeon01), 1);
	    dungeonGoal.Add(typeof(StartingDungeon02), 1);
	    dungeonGoal.Add(typeof(StartingDungeon03), 1);

		anyOneDungeon = true;

		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(WizardGatewayDungeon_Building)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(FindMysteraQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(WizardGatewayQuest01)});

		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[]{typeof(ThiefGatewayDungeon_Building)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(FindEarthmotherQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(ThiefGatewayQuest01)});

        name = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Name");
		description = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Description");

		questInfoHeader = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Info_Header");
		questInfoTooltip = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Info_Tooltip");
		questInfoSpriteNum = 3078;

		buildingPos = new Vector2(10.5f, 11f);
	}
}
