/// <summary>
/// GameEvent carrying a BuildingPanel_Base reference, with storeEvent set false.
/// </summary>
public class UIDestroySubPanelEvent:GameEvent 
{
	public BuildingPanel_Base panel;
	
	public UIDestroySubPanelEvent (BuildingPanel_Base _panel) 
	{
		panel = _panel;
		storeEvent = false;
	}

}
