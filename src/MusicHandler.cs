/*
 * The intro-loop event, the kingdom check and the return to profiles all end in PlayTheme, which
 * makes five manager calls in a fixed order. The last two go first through PlayMainTheme, which
 * leaves an already playing main theme alone, so moving between kingdom and profiles does not
 * restart it. The other six events map one to one onto a manager call with the event's own fields.
 */
using System.Collections.Generic;

/// <summary>
/// Turns music events into calls on the MusicManager. Every event is ignored when no MusicManager
/// exists.
/// </summary>
public class MusicHandler : GameEventHandler
{
    /// <summary>
    /// The theme of the profile screens and the kingdom.
    /// </summary>
    protected const string themeIntro = "MainThemeIntro";
    /// <summary>
    /// Track that follows themeIntro once it ends, through SwitchTracksAtEnd.
    /// </summary>
    protected const string themeLoop = "MainThemeLoop";

    public MusicHandler()
    {
        // Each type listed here has a matching ProcessGameEvent overload below.
        typeList.Add(typeof(MusicDestroyTracksEvent));
        typeList.Add(typeof(MusicLoadTracksEvent));
        typeList.Add(typeof(MusicStartTracksEvent));
        typeList.Add(typeof(MusicSlideVolumeEvent));
        typeList.Add(typeof(MusicSwitchTracksAtEndEvent));
        typeList.Add(typeof(MusicIntroLoopThemeEvent));
        typeList.Add(typeof(MusicSetGlobalVolumeEvent));
        typeList.Add(typeof(MusicKingdomCheckEvent));
        typeList.Add(typeof(MusicReturnToProfilesEvent));
    }

    public virtual void ProcessGameEvent(MusicDestroyTracksEvent _event)
    {
        if (MusicManager.GetMusicManager() != null)
        {
            MusicManager.GetMusicManager().DestroyTracks(_event.fadeTime);
        }
    }

    public virtual void ProcessGameEvent(MusicLoadTracksEvent _event)
    {
        if (MusicManager.GetMusicManager() != null)
        {
            MusicManager.GetMusicManager().LoadTracks(_event.trackNames);
        }
    }

    public virtual void ProcessGameEvent(MusicStartTracksEvent _event)
    {
        if (MusicManager.GetMusicManager() != null)
        {
            MusicManager.GetMusicManager().StartTracks(_event.startDelay);
        }
    }

    public virtual void ProcessGameEvent(MusicSlideVolumeEvent _event)
    {
        if (MusicManager.GetMusicManager() != null)
        {
            MusicManager.GetMusicManager().SlideVolume(_event.track, _event.volume, _event.slideTime, _event.actionDelay);
        }
    }

    public virtual void ProcessGameEvent(MusicSwitchTracksAtEndEvent _event)
    {
        if (MusicManager.GetMusicManager() != null)
        {
            MusicManager.GetMusicManager().SwitchTracksAtEnd(_event.trackNames);
        }
    }

    /// <summary>
    /// The same sequence the dungeons queue by hand: fade out the old tracks, start the intro and
    /// fade it in, then loop once the intro ends.
    /// </summary>
    public virtual void ProcessGameEvent(MusicIntroLoopThemeEvent _event)
    {
        PlayTheme(_event.introTracks, _event.loopTracks, _event.fadeTime, _event.startDelay);
    }

    public virtual void ProcessGameEvent(MusicSetGlobalVolumeEvent _event)
    {
        if (MusicManager.GetMusicManager() != null)
        {
            MusicManager.GetMusicManager().SetOverallVolume(_event.volume);
        }
    }

    /// <summary>
    /// Back in the kingdom, the theme replaces whatever music came along from elsewhere.
    /// </summary>
    public virtual void ProcessGameEvent(MusicKingdomCheckEvent _event)
    {
        PlayMainTheme();
    }

    public virtual void ProcessGameEvent(MusicReturnToProfilesEvent _event)
    {
        PlayMainTheme();
    }

    protected void PlayMainTheme()
    {
        MusicManager musicManager = MusicManager.GetMusicManager();
        // Checking both names covers the time after the intro has switched to the loop, so a call
        // then still leaves the theme running.
        if (musicManager != null && !musicManager.IsPlayingTrack(themeIntro) && !musicManager.IsPlayingTrack(themeLoop))
        {
            // Uses a 2 second fade and no start delay.
            PlayTheme(new List<string> { themeIntro }, new List<string> { themeLoop }, 2f, 0f);
        }
    }

    protected void PlayTheme(List<string> _introTracks, List<string> _loopTracks, float _fadeTime, float _startDelay)
    {
        MusicManager musicManager = MusicManager.GetMusicManager();
        if (musicManager != null)
        {
            // Old tracks fade out over the same time the new ones fade in; the loop list is handed
            // over last, to follow the intro once it ends.
            musicManager.DestroyTracks(_fadeTime);
            musicManager.LoadTracks(_introTracks);
            musicManager.StartTracks(_startDelay);
            // Raises track 0 to full volume over the fade time, with no delay.
            musicManager.SlideVolume(0, 1f, _fadeTime, 0f);
            musicManager.SwitchTracksAtEnd(_loopTracks);
        }
    }
}
