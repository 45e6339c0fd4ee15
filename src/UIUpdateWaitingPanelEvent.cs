/// <summary>
/// Carries the text the waiting panel shows next; storeEvent is off.
/// </summary>
public class UIUpdateWaitingPanelEvent:GameEvent
{
	public string message;

	public UIUpdateWaitingPanelEvent (string _message) 
	{
		message = _message;
		storeEvent = false;
	}
	
}
