/// <summary>
/// Advances the toasts. With no toast panel named, the toast manager acts on the current toast.
/// </summary>
public class UIToastActionEvent:GameEvent 
{
	public ToastPanelBase toastPanel;
	
	public UIToastActionEvent () 
	{
		toastPanel = null;
		storeEvent = false;
	}
	
}
