/*
 * Gate quest that needs both WarriorGatewayQuest01 and FindDraculQuest in requiredQuests before it
 * queues BloodMageQuest_02.
 */
using UnityEngine; 


public class BloodMageQuest_02_Intro : MultiQuestBase
{ 
	public BloodMageQuest_02_Intro()
		: base()
    {
		requiredQuests.Add(typeof(WarriorGatewayQuest01));  
		requiredQuests.Add(typeof(FindDraculQuest));
		
		active = true;
		hidden = true;

		AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BloodMageQuest_02) }); 
	} 
}
