using System.Collections.Generic;

/// <summary>
/// Loads one music track per name as the new current tracks. They load silent and stopped; a
/// MusicStartTracksEvent plays them and a MusicSlideVolumeEvent fades them in.
/// </summary>
public class MusicLoadTracksEvent : GameEvent
{
    public List<string> trackNames;

    public MusicLoadTracksEvent(List<string> _trackNames)
    {
        trackNames = _trackNames;
        storeEvent = false;
    }
}
