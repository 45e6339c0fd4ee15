/// <summary>
/// Event with no data that sets storeEvent to false.
/// </summary>
public class SpiderTempleDeathEvent : GameEvent
{
    public SpiderTempleDeathEvent()
    {
        storeEvent = false;
    }
}
