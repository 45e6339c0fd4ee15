/// <summary>
/// Event with no data, created with storeEvent set to false.
/// </summary>
public class AddVetoSlotEvent : GameEvent
{
    public AddVetoSlotEvent()
    {
        storeEvent = false;
    }
}
