/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UIHideItemInfoPanelEvent:GameEvent 
{
	public UIHideItemInfoPanelEvent () 
	{
		storeEvent = false;
	}
}
