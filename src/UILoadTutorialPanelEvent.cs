/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UILoadTutorialPanelEvent:GameEvent
{

	public UILoadTutorialPanelEvent () 
	{
		storeEvent = false;
	}
	
}
