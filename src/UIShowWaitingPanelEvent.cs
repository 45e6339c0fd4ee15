/// <summary>
/// Asks for the waiting panel; carries no data, storeEvent off.
/// </summary>
public class UIShowWaitingPanelEvent:GameEvent
{

	public UIShowWaitingPanelEvent () 
	{
		storeEvent = false;
	}
	
}
