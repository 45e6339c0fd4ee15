/// <summary>
/// Event with no payload, created with storeEvent turned off.
/// </summary>
public class PollSelectionReachEvent : GameEvent 
{
    public PollSelectionReachEvent()
        : base()
    {
        storeEvent = false;
    }
}
