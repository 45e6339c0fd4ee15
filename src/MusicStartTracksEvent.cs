/// <summary>
/// Starts every current music track together after startDelay seconds.
/// </summary>
public class MusicStartTracksEvent : GameEvent
{
    public float startDelay;

    public MusicStartTracksEvent(float _startDelay)
    {
        startDelay = _startDelay;
        storeEvent = false;
    }
}
