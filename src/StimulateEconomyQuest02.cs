/*
 * Mirrors the first economy quest for the gnome dungeon with the same handler. Completion pays
 * 100, closes the task-unlock quest without reward, spawns the level-zero dwarf home, and queues
 * the first dwarf build quest and the elf-dwarf multi-quest, which both quests queue.
 */
using UnityEngine;

public class StimulateEconomyQuest02 : VictoryQuestBase
{
	public StimulateEconomyQuest02() : base()
	{
		active = true;
		hidden = false;

		dungeonType = typeof(GnomeDungeon);
		questHandlerType = typeof(StimulateEconomyQuestHandler);
		
		name = TextManager.getTextManager().GetText("Quest_StimulateEconomy02_Name");
        description = TextManager.getTextManager().GetText("Quest_StimulateEconomy02_Description");
		reward = 100;
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(TaskUnlockQuest)});
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[]{typeof(DwarfHome_lvl0)});
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(DwarfBuildQuest1) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ElfDwarfMultiQuest) });

        buildingPos = new Vector2(7.5f, 12f);
	}
}
