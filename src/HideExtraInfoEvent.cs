/// <summary>
/// A data-free event that marks itself unstored by clearing storeEvent.
/// </summary>
public class HideExtraInfoEvent : GameEvent
{
    public HideExtraInfoEvent()
    {
        storeEvent = false;
    }
}
