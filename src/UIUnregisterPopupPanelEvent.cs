/// <summary>
/// Names the popup panel to unregister, the mirror of UIRegisterPopupPanelEvent.
/// </summary>
public class UIUnregisterPopupPanelEvent:GameEvent 
{
	public InfoPanelBase panel;
	
	public UIUnregisterPopupPanelEvent (InfoPanelBase _panel) 
	{
		panel = _panel;
		storeEvent = false;
	}
	
}
