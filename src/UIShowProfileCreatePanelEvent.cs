/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UIShowProfileCreatePanelEvent:GameEvent 
{
	public UIShowProfileCreatePanelEvent () 
	{
		storeEvent = false;
	}
}
