/// <summary>
/// Carries a message string, leaving storeEvent at its default.
/// </summary>
public class UIShowMessageEvent:GameEvent
{
	public string message;
	
	public UIShowMessageEvent (string _message) 
	{
		message = _message;
	}
}
