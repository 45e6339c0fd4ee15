/// <summary>
/// An event with no data, created with storeEvent turned off.
/// </summary>
public class LogoutGameEvent : GameEvent
{
    public LogoutGameEvent()
    {
        storeEvent = false;
    }
}
