/*
 * Hidden multi-quest that needs FindTaurogQuest and TransmuterQuest_02, and on completion queues
 * TransmuterQuest_03 through a QuestQueueEvent.
 */
using UnityEngine;

public class TransmuterQuest_03_Intro : MultiQuestBase
{
	public TransmuterQuest_03_Intro()
	{
		this.requiredQuests.Add(typeof(FindTaurogQuest));
		this.requiredQuests.Add(typeof(TransmuterQuest_02));
		this.active = true;
		this.hidden = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(TransmuterQuest_03)
		});
	}
}
