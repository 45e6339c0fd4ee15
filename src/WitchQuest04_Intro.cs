/*
 * Hidden gate quest that requires WizardGatewayQuest01 and queues WitchQuest04 on completion.
 */
using UnityEngine;
public class WitchQuest04_Intro : MultiQuestBase {

	public WitchQuest04_Intro() : base() {
		requiredQuests.Add(typeof(WizardGatewayQuest01));
		active = true;
		hidden = true;
		
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{ typeof(WitchQuest04) });
		
	}
}
