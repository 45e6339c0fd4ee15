/// <summary>
/// Event carrying the building to set up, with storeEvent set false.
/// </summary>
public class BuildingSetupEvent : GameEvent
{
    public BuildingBase building;
	public BuildingSetupEvent(BuildingBase _building) 
    {
        building = _building;
        storeEvent = false;
    }
}
