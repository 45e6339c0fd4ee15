/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UIRefreshTabPanelsEvent:GameEvent 
{
	public UIRefreshTabPanelsEvent () 
	{
		storeEvent = false;
	}
}
