using System.Collections.Generic;

/// <summary>
/// Replaces the music with a new theme: the old tracks fade out over fadeTime seconds while the
/// intro tracks start after startDelay seconds and fade in, and the loop tracks follow the intro.
/// </summary>
public class MusicIntroLoopThemeEvent : GameEvent
{
    public List<string> introTracks;
    public List<string> loopTracks;
    public float fadeTime;
    public float startDelay;

    public MusicIntroLoopThemeEvent(string _introTrack, string _loopTrack, float _fadeTime = 2f, float _startDelay = 0f)
    {
        introTracks = new List<string> { _introTrack };
        loopTracks = new List<string> { _loopTrack };
        fadeTime = _fadeTime;
        startDelay = _startDelay;
        storeEvent = false;
    }

    public MusicIntroLoopThemeEvent(List<string> _introTracks, List<string> _loopTracks, float _fadeTime)
    {
        introTracks = _introTracks;
        loopTracks = _loopTracks;
        fadeTime = _fadeTime;
        startDelay = 0f;
        storeEvent = false;
    }
}
