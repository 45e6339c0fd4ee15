/*
 * Hidden quest that starts every monster class quest chain once an Alchemist building exists.
 */
using UnityEngine;

public class MonsterClassQuestIntro : BuildingQuestBase
{
	public MonsterClassQuestIntro()
	{
		buildings.Add(typeof(Alchemist_lvl1));
		buildings.Add(typeof(Alchemist_lvl2));
		// Because of this flag, either Alchemist level is enough to complete the quest.
		anyOneBuilding = true;
		hidden = true;
		active = true;	
		
		// Each completion event queues one class intro quest, so three chains start together.
		AddCompletionEvent (typeof(QuestQueueEvent), new object[] { typeof(HalfDragonQuestIntro) } );
		AddCompletionEvent (typeof(QuestQueueEvent), new object[] { typeof(VampireClassQuestIntro) } );
		AddCompletionEvent (typeof(QuestQueueEvent), new object[] { typeof(GorgonClassQuestIntro) } );
		
		name = "ALL MOSNTER CLASS QUESTS START HERE";
		description = "HAVE AN ALCHEMIST BUILDING";
	}
}
