/// <summary>
/// Event pairing a building slot with a building, created with storeEvent false.
/// </summary>
public class AddPrepEvent : GameEvent
{
    public BuildingBase building;

    public BuildingSlot slot;

    public AddPrepEvent(BuildingSlot _slot, BuildingBase _building)
    {
        slot = _slot;
        building = _building;
        storeEvent = false;
    }
}
