/// <summary>
/// Fades every current music track to silence over fadeTime seconds, then destroys it.
/// </summary>
public class MusicDestroyTracksEvent : GameEvent
{
    public float fadeTime;

    public MusicDestroyTracksEvent(float _fadeTime)
    {
        fadeTime = _fadeTime;
        storeEvent = false;
    }
}
