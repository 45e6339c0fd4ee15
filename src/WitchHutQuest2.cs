/*
 * Hidden, active building quest on Witch_lvl2; on completion it queues WitchQuest04_Intro.
 */
using UnityEngine;

public class WitchHutQuest2 : BuildingQuestBase
{

	public WitchHutQuest2()
	{
		buildings.Add(typeof(Witch_lvl2));
		anyOneBuilding = true;
		hidden = true;
		active = true;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(WitchQuest04_Intro));
	}
}
