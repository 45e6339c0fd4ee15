/*
 * First Bloodmage accolade quest, limited to ClassBloodmage and run in WarriorGatewayDungeon. On
 * completion it queues BloodMageQuest_02_Intro, which waits for two more quests before queuing the
 * second Bloodmage quest.
 */
using UnityEngine; 


public class BloodMageQuest_01 : AccoladeQuestBase
{
    public BloodMageQuest_01()
        : base()
    { 
        active = true;
        hidden = true; 
        classList.Add(typeof(ClassBloodmage));
        
		accolade = typeof(FaithlessAccolade);
		dungeonType = typeof(WarriorGatewayDungeon);

        this.AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BloodMageQuest_02_Intro) });
		
		name = TextManager.getTextManager().GetText("Quest_Bloodmage01_Name");
		description = TextManager.getTextManager().GetText("Quest_Bloodmage01_Description");

        buildingPos = new Vector2(4.2f, 6.5f);
    }  
	  
}
