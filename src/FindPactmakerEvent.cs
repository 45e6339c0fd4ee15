using UnityEngine;

/// <summary>
/// Event carrying the QuestTrigger that raised it, with storeEvent set false like the other find
/// events.
/// </summary>
public class FindPactmakerEvent : GameEvent
{
	public QuestTrigger item; //This is what we found.
	
	public FindPactmakerEvent(QuestTrigger _item)
	{
		item = _item;
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + " found Pactmaker ";
	}
}
