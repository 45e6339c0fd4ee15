/// <summary>
/// GameEvent carrying the InfoPanelBase to close; storeEvent is false.
/// </summary>
public class UIClosePanelEvent:GameEvent {

	public InfoPanelBase panel;
	
	public UIClosePanelEvent (InfoPanelBase _panel) 
	{
		panel = _panel;
		storeEvent = false;
	}
}
