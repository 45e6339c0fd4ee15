/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UIHideLoadingPanelEvent:GameEvent 
{
	public UIHideLoadingPanelEvent () 
	{
		storeEvent = false;
	}
}
