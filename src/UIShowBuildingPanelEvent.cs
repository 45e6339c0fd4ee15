/// <summary>
/// GameEvent carrying a BuildingBase reference, with storeEvent set false.
/// </summary>
public class UIShowBuildingPanelEvent:GameEvent
{
	public BuildingBase building;
	
	public UIShowBuildingPanelEvent (BuildingBase _building) 
	{
		building = _building;
		storeEvent = false;
	}
}
