/*
 * Carries a QuestTrigger, is created with storeEvent off, and appends a description in ToString.
 */
using UnityEngine;

public class Tutorial03Event : GameEvent {
	
	public QuestTrigger item;
	
	public Tutorial03Event (QuestTrigger _item)
	{
		item = _item;
		
		storeEvent = false;
	}
	
	public override string ToString ()
	{
		return base.ToString () + "read all the tutorial 03 signs ";
	}
}
