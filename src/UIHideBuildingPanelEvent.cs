/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UIHideBuildingPanelEvent:GameEvent
{
	public UIHideBuildingPanelEvent () 
	{
		storeEvent = false;
	}	
}
