/// <summary>
/// Carries a BuildingBasePanel_new and a BuildingPanel_Base together, in that order, with
/// storeEvent set false.
/// </summary>
public class UIFocusBuildingPanelEvent:GameEvent {

	public BuildingBasePanel_new building;
	public BuildingPanel_Base panel;	
	
	public UIFocusBuildingPanelEvent (BuildingBasePanel_new _building,BuildingPanel_Base _panel) 
	{
		building = _building;
		panel = _panel;
		storeEvent = false;
	}
}
