/// <summary>
/// Event holding only a delay, defaulting to 0, with storeEvent cleared.
/// </summary>
public class AudioBloodpowerEvent : GameEvent
{
    public float delay = 0.0f;
    public AudioBloodpowerEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
