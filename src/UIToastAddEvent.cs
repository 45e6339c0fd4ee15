/// <summary>
/// Queues one toast panel for the toast manager; storeEvent is off.
/// </summary>
public class UIToastAddEvent:GameEvent 
{
	public ToastPanelBase panel;
	
	public UIToastAddEvent (ToastPanelBase _panel) 
	{
		panel = _panel;
		storeEvent = false;
	}
	
}
