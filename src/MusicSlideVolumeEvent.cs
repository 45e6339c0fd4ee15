/// <summary>
/// Fades one current track (by index, or every track for -1) to volume over slideTime seconds,
/// after actionDelay seconds. Volumes are relative to the global music volume.
/// </summary>
public class MusicSlideVolumeEvent : GameEvent
{
    public int track;
    public float volume;
    public float slideTime;
    public float actionDelay;

    public MusicSlideVolumeEvent(int _track, float _volume, float _slideTime, float _actionDelay = 0f)
    {
        track = _track;
        volume = _volume;
        slideTime = _slideTime;
        actionDelay = _actionDelay;
        storeEvent = false;
    }
}
