/// <summary>
/// Data-free event; storeEvent false keeps it out of processedEvents.
/// </summary>
public class EnterPrepStateEvent : GameEvent
{

    public EnterPrepStateEvent()
    {
        storeEvent = false;
    }
}
