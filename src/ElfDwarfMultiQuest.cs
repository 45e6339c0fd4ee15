/*
 * Hidden, active multi-quest needing both FindElvesQuest and FindDwarvesQuest (numberNeeded 2);
 * completion queues FindHalflingsQuest and FindGnomesQuest, using one key as both name and
 * description.
 */
using UnityEngine;

public class ElfDwarfMultiQuest : MultiQuestBase {

	public ElfDwarfMultiQuest() {
		active = true;
		hidden = true;
		numberNeeded = 2;
		requiredQuests.Add(typeof(FindElvesQuest));
		requiredQuests.Add(typeof(FindDwarvesQuest));
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(FindHalflingsQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(FindGnomesQuest)});
		name = "starter02multi";
		description = "starter02multi";
	}
}
