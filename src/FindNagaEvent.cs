/*
 * Event carrying the QuestTrigger that raised it; its handler shows the commander's first dialogue
 * once.
 */
using UnityEngine;

public class FindNagaEvent : GameEvent
{
	public QuestTrigger item; //This is what we found.
	
	public FindNagaEvent(QuestTrigger _item)
	{
		item = _item;
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + "found the naga commander ";
	}
}
