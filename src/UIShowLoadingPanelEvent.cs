/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UIShowLoadingPanelEvent:GameEvent 
{
	public UIShowLoadingPanelEvent () 
	{
		storeEvent = false;
	}
}
