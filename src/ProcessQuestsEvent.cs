/// <summary>
/// No fields; asks the quest handler for another pass over the active quests.
/// </summary>
public class ProcessQuestsEvent:GameEvent
{

	public ProcessQuestsEvent () 
	{
		storeEvent = false;
	}
	
}
