/// <summary>
/// A data-free event with storeEvent set to false, raised as a signal.
/// </summary>
public class HitBallArenaEvent : GameEvent
{
    public HitBallArenaEvent()
    {
        storeEvent = false;
    }
}
