/*
 * Hidden gate quest requiring BridgeTrollQuest01; on completion it queues WitchQuest06.
 */
using UnityEngine;
public class WitchQuest06_Intro : MultiQuestBase {
	
	public WitchQuest06_Intro() : base() {
		requiredQuests.Add(typeof(BridgeTrollQuest01));
		active = true;
		hidden = true;
		
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{ typeof(WitchQuest06) });
	}
}
