/*
 * Defines the first economy quest, played in the halfling dungeon under the shared economy quest
 * handler. Completing it pays 100, closes the task-unlock quest without reward, spawns the
 * level-zero elf home, and queues the first elf build quest and the elf-dwarf multi-quest.
 */
using UnityEngine;

public class StimulateEconomyQuest : VictoryQuestBase
{
	public StimulateEconomyQuest() : base()
	{
		active = true;
		hidden = false;

		dungeonType = typeof(HalflingDungeon);
		questHandlerType = typeof(StimulateEconomyQuestHandler);
		
		name = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Name");
        description = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Description");
		
		reward = 100;
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(TaskUnlockQuest)});
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[]{typeof(ElfHome_lvl0)});
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ElfBuildQuest1) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ElfDwarfMultiQuest) });

        buildingPos = new Vector2(13f, 12f);
	}
}
