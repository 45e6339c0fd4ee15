/// <summary>
/// Carries no data and only marks itself unstored, with storeEvent set to false.
/// </summary>
public class HideDungeonInfoEvent : GameEvent
{
    public HideDungeonInfoEvent()
    {
        storeEvent = false;
    }
}
