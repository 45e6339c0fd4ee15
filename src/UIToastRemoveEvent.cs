/// <summary>
/// Names the toast panel to take out of the toast queue; storeEvent is off.
/// </summary>
public class UIToastRemoveEvent:GameEvent 
{
	public ToastPanelBase toastPanel;
	
	public UIToastRemoveEvent (ToastPanelBase _toastPanel) 
	{
		toastPanel = _toastPanel;
		storeEvent = false;
	}
	
}
