using System.Collections.Generic;

/// <summary>
/// Lets the current tracks play out once and then starts these tracks in their place, each at the
/// volume the track it follows had.
/// </summary>
public class MusicSwitchTracksAtEndEvent : GameEvent
{
    public List<string> trackNames;

    public MusicSwitchTracksAtEndEvent(List<string> _trackNames)
    {
        trackNames = _trackNames;
        storeEvent = false;
    }
}
