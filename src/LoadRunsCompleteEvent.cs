/// <summary>
/// An event with no data, created with storeEvent turned off.
/// </summary>
public class LoadRunsCompleteEvent : GameEvent
{
    public LoadRunsCompleteEvent()
    {
        storeEvent = false;
    }
}
