/// <summary>
/// GameEvent carrying a BuildingBase reference, with storeEvent set false.
/// </summary>
public class UIBuildingSetupEvent:GameEvent 
{
	public BuildingBase building;
	
	public UIBuildingSetupEvent (BuildingBase _building) 
	{
		building = _building;
		storeEvent = false;
	}
}
