/// <summary>
/// An event holding a text button for a volume cycle, with storeEvent set to false.
/// </summary>
public class VolumeCycleEvent : GameEvent
{
    public TextButton button;

    public VolumeCycleEvent(TextButton _button)
    {
        button = _button;
        storeEvent = false;
    }
}
