/// <summary>
/// GameEvent carrying the InfoPanelBase to refresh; storeEvent is false.
/// </summary>
public class UIRefreshPanelEvent : GameEvent 
{
	public InfoPanelBase panel;
	
	public UIRefreshPanelEvent (InfoPanelBase _panel) 
	{
		panel = _panel;
		storeEvent = false;
	}
}
