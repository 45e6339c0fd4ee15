/*
 * Hidden gate quest requiring CultQuest01; completing it queues WitchQuest05.
 */
using UnityEngine;
public class WitchQuest05_Intro : MultiQuestBase {
	
	public WitchQuest05_Intro() : base() {
		requiredQuests.Add(typeof(CultQuest01));
		active = true;
		hidden = true;
		
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{ typeof(WitchQuest05) });
	}
}
