/// <summary>
/// GameEvent carrying a TextButton reference, with storeEvent set false.
/// </summary>
public class UIRefreshBoonButtonEvent : GameEvent 
{
	public TextButton button;
	
	public UIRefreshBoonButtonEvent (TextButton _button) 
	{
		button = _button;
		storeEvent = false;
	}
}
