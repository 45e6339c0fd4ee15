/// <summary>
/// An event with no data, created with storeEvent turned off.
/// </summary>
public class LockerSlotAddEvent : GameEvent
{
    public LockerSlotAddEvent()
    {
        storeEvent = false;
    }
}
