/// <summary>
/// Event holding only a delay, defaulting to 0, with storeEvent cleared.
/// </summary>
public class AudioBuffEvent : GameEvent
{
    public float delay = 0.0f;
    public AudioBuffEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
