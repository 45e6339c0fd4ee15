/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UIRefreshTabCurrentPanelEvent:GameEvent {

	public UIRefreshTabCurrentPanelEvent () 
	{
		storeEvent = false;
	}	
}
