/// <summary>
/// An unstored event with no fields, raised only as a signal.
/// </summary>
public class HideMouseOverButtonEvent : GameEvent
{
    public HideMouseOverButtonEvent()
    {
        storeEvent = false;
    }
}
