/*
 * Gate quest that completes once a level 3 Wizards Tower exists and then queues BloodMageQuest_01;
 * its name and description are literal strings, not text keys.
 */
using UnityEngine; 


public class BloodMageQuest_01_Intro : BuildingQuestBase
{
	public BloodMageQuest_01_Intro()
		: base()
    {
		buildings.Add(typeof(WizardsTower_lvl3));

		anyOneBuilding = true;
		 
		active = true;
		hidden = true; 

		AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BloodMageQuest_01) });


		name = ("WIZARD TOWER LVL 3");
		description = ("YOU NEED BLOODMAGE BEFORE BLOODMAGE QUESTS HAPPEN");
    }
	 

}
