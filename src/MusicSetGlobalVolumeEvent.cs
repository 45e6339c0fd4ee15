/// <summary>
/// Carries the new global music volume, which every track's own volume is multiplied by.
/// </summary>
public class MusicSetGlobalVolumeEvent : GameEvent
{
    public float volume;

    public MusicSetGlobalVolumeEvent(float _volume)
    {
        volume = _volume;
        storeEvent = false;
    }
}
