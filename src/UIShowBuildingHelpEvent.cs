/// <summary>
/// GameEvent carrying a BuildingBase reference, with storeEvent set false.
/// </summary>
public class UIShowBuildingHelpEvent:GameEvent 
{
	public BuildingBase building;
	
	public UIShowBuildingHelpEvent (BuildingBase _building) 
	{
		building = _building;
		storeEvent = false;
	}
	
}
