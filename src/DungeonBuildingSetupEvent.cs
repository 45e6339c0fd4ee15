/// <summary>
/// Event carrying the DungeonBuildingBase instance to set up; storeEvent is cleared.
/// </summary>
public class DungeonBuildingSetupEvent : GameEvent
{
    public DungeonBuildingBase building;

    public DungeonBuildingSetupEvent(DungeonBuildingBase _building)
    {
        building = _building;
        storeEvent = false;
    }
}
