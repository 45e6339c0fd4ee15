/// <summary>
/// GameEvent carrying an InfoPanelBase reference, with storeEvent set false.
/// </summary>
public class UIRegisterPopupPanelEvent:GameEvent 
{
	public InfoPanelBase panel;
	
	public UIRegisterPopupPanelEvent (InfoPanelBase _panel) 
	{
		panel = _panel;
		storeEvent = false;
	}
	
}
