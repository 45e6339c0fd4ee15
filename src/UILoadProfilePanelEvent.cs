/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UILoadProfilePanelEvent:GameEvent
{

	public UILoadProfilePanelEvent () 
	{
		storeEvent = false;
	}
	
}
