/// <summary>
/// GameEvent carrying a DungeonBuildingBase reference, with storeEvent set false.
/// </summary>
public class UIDungeonBuildingSetupEvent:GameEvent
{
	public DungeonBuildingBase building;
	
	public UIDungeonBuildingSetupEvent (DungeonBuildingBase _building) 
	{
		building = _building;
		storeEvent = false;
	}
}
