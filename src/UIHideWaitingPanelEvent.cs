/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UIHideWaitingPanelEvent:GameEvent 
{
	public UIHideWaitingPanelEvent () 
	{
		storeEvent = false;
	}
}
