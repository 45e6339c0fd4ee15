/*
 * Declares three tutorial events, each constructed with storeEvent set to false. Tutorial01Event
 * also carries a QuestTrigger and appends its own text to the base ToString output.
 */
using UnityEngine;

public class Tutorial01BanditClickEvent : GameEvent {

	public Tutorial01BanditClickEvent ()
	{
		storeEvent = false;
	}
}

public class Tutorial01Event : GameEvent {
	public QuestTrigger item;
	public Tutorial01Event (QuestTrigger _item)
	{
		item = _item;
		storeEvent = false;
	}
	
	public override string ToString(){
		return base.ToString () + "read all the tutorial 01 signs ";
	}
}
public class Tutorial01GoatClickEvent : GameEvent {
	
	public Tutorial01GoatClickEvent ()
	{
		storeEvent = false;
	}
}
