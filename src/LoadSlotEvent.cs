/// <summary>
/// An event that pairs a building type name with a new BuildingSlot, created with storeEvent turned
/// off.
/// </summary>
public class LoadSlotEvent : GameEvent
{
    public string buildingType;
    public BuildingSlot newSlot;

    public LoadSlotEvent(string _buildingType, BuildingSlot _newSlot)
    {
        buildingType = _buildingType;
        newSlot = _newSlot;
        storeEvent = false;
    }
}
