/*
 * Gate quest that waits for BridgeTrollQuest01 and then queues BloodMageQuest_03.
 */
using UnityEngine;


public class BloodMageQuest_03_Intro : MultiQuestBase
{
	public BloodMageQuest_03_Intro()
		: base()
    {
		requiredQuests.Add(typeof(BridgeTrollQuest01));
		
		active = true;
		hidden = true;

		AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BloodMageQuest_03) });
	}


}
