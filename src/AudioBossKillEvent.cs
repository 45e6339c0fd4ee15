/// <summary>
/// Event holding only a required delay, with storeEvent cleared.
/// </summary>
public class AudioBossKillEvent : GameEvent
{
    public float delay = 0.0f;
    public AudioBossKillEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
