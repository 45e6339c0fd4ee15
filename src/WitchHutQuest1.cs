/*
 * Hidden, active building quest on Witch_lvl1; on completion it queues WitchQuest01.
 */
using UnityEngine;

public class WitchHutQuest1 : BuildingQuestBase
{

	public WitchHutQuest1()
	{
		buildings.Add(typeof(Witch_lvl1));
		anyOneBuilding = true;
		hidden = true;
		active = true;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(WitchQuest01));
	}
}
