/// <summary>
/// Event holding only a required delay, with storeEvent cleared.
/// </summary>
public class AudioBuildingEvent : GameEvent
{
    public float delay = 0.0f;
    public AudioBuildingEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
