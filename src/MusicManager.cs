using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Owns the music tracks and the global music volume. It survives scene loads, as the tracks do,
/// so music carries on from the kingdom into a dungeon and back.
/// </summary>
public class MusicManager : MonoBehaviour
{
    private static MusicManager musicManager;

    /// <summary>
    /// A volume above 1 means not yet set; the kingdom then takes the saved music volume.
    /// </summary>
    private float volume = 2f;

    /// <summary>
    /// Set when a new profile is created, so the next kingdom start skips the intro music once.
    /// </summary>
    public bool createNewProfile;
    public bool usingExternalMusic;
    /// <summary>
    /// While set, no track starts, so external tracks can start together once all are loaded.
    /// </summary>
    public bool waitForExternal;

    /// <summary>
    /// The tracks that play together; slide events address them by index.
    /// </summary>
    private List<MusicBase> tracks;
    /// <summary>
    /// Tracks waiting for the current ones to end.
    /// </summary>
    private List<MusicBase> followOnTracks;
    /// <summary>
    /// Tracks fading out, destroyed once silent or stopped.
    /// </summary>
    private List<MusicBase> dyingTracks;
    /// <summary>
    /// Current tracks that have been heard playing, so a doomed track that has not started yet is
    /// not taken as finished.
    /// </summary>
    private List<MusicBase> startedTracks;
    private Dictionary<string, WWW> storedWWW;

    void Awake()
    {
        musicManager = this;
        DontDestroyOnLoad(this);
        tracks = new List<MusicBase>();
        followOnTracks = new List<MusicBase>();
        dyingTracks = new List<MusicBase>();
        startedTracks = new List<MusicBase>();
        storedWWW = new Dictionary<string, WWW>();
    }

    public static MusicManager GetMusicManager()
    {
        return musicManager;
    }

    public float Volume
    {
        get { return volume; }
    }

    public void SetOverallVolume(float _volume)
    {
        volume = _volume;
        foreach (MusicBase track in tracks)
        {
            track.UpdateGlobalVolume();
        }
        foreach (MusicBase track in followOnTracks)
        {
            track.UpdateGlobalVolume();
        }
        foreach (MusicBase track in dyingTracks)
        {
            track.UpdateGlobalVolume();
        }
    }

    public bool HasStoredWWW(string _url)
    {
        return storedWWW.ContainsKey(_url);
    }

    public WWW RetrieveStoredWWW(string _url)
    {
        return storedWWW[_url];
    }

    public void StoreWWW(WWW _www)
    {
        storedWWW[_www.url] = _www;
    }

    /// <summary>
    /// True when a current or following track plays the named file.
    /// </summary>
    public bool IsPlayingTrack(string _trackName)
    {
        foreach (MusicBase track in tracks)
        {
            if (track.ToString() == _trackName)
            {
                return true;
            }
        }
        foreach (MusicBase track in followOnTracks)
        {
            if (track.ToString() == _trackName)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Tracks still current are cut at once; the new ones load silent and stopped.
    /// </summary>
    public void LoadTracks(List<string> _trackNames)
    {
        if (tracks.Count > 0)
        {
            DestroyTracks(0f);
        }
        tracks = CreateTracks(_trackNames);
        startedTracks.Clear();
    }

    public void StartTracks(float _startDelay)
    {
        foreach (MusicBase track in tracks)
        {
            track.Play(_startDelay);
        }
    }

    /// <summary>
    /// Fades the current tracks out over the fade time; tracks still waiting to follow never start.
    /// </summary>
    public void DestroyTracks(float _fadeTime)
    {
        foreach (MusicBase track in tracks)
        {
            track.FlattenDestructionRules();
            track.SetSlideVolume(0f, _fadeTime, 0f);
            dyingTracks.Add(track);
        }
        tracks.Clear();
        startedTracks.Clear();
        foreach (MusicBase track in followOnTracks)
        {
            track.Destroy();
        }
        followOnTracks.Clear();
    }

    /// <summary>
    /// Track -1 addresses every current track.
    /// </summary>
    public void SlideVolume(int _track, float _volume, float _slideTime, float _actionDelay)
    {
        for (int i = 0; i < tracks.Count; i++)
        {
            if (_track < 0 || _track == i)
            {
                tracks[i].SetSlideVolume(_volume, _slideTime, _actionDelay);
            }
        }
    }

    /// <summary>
    /// The current tracks play out once and the new ones start when the first of them ends.
    /// </summary>
    public void SwitchTracksAtEnd(List<string> _trackNames)
    {
        foreach (MusicBase track in followOnTracks)
        {
            track.Destroy();
        }
        followOnTracks = CreateTracks(_trackNames);
        foreach (MusicBase track in followOnTracks)
        {
            track.StartOnTermination = true;
        }
        foreach (MusicBase track in tracks)
        {
            track.DestroyAtEnd();
        }
    }

    private List<MusicBase> CreateTracks(List<string> _trackNames)
    {
        List<MusicBase> result = new List<MusicBase>();
        foreach (string trackName in _trackNames)
        {
            MusicBase track = MusicBase.CreateNew(trackName, usingExternalMusic);
            track.SetVolume(0f);
            result.Add(track);
        }
        return result;
    }

    void Update()
    {
        foreach (MusicBase track in tracks)
        {
            if (!track.IsEmpty)
            {
                track.UpdateVolume();
                if (track.IsPlaying && !startedTracks.Contains(track))
                {
                    startedTracks.Add(track);
                }
            }
        }

        for (int i = dyingTracks.Count - 1; i >= 0; i--)
        {
            MusicBase track = dyingTracks[i];
            if (!track.IsEmpty)
            {
                track.UpdateVolume();
            }
            if (track.IsEmpty || !track.IsPlaying || track.Volume <= 0f)
            {
                dyingTracks.RemoveAt(i);
                track.Destroy();
            }
        }

        // The following tracks take over once the first current track has played out; a track
        // with no clip has nothing to play out.
        if (followOnTracks.Count > 0)
        {
            if (tracks.Count == 0 || tracks[0].IsEmpty || (startedTracks.Contains(tracks[0]) && !tracks[0].IsPlaying && !tracks[0].IsPaused))
            {
                for (int i = 0; i < followOnTracks.Count; i++)
                {
                    float followVolume = 0f;
                    if (i < tracks.Count)
                    {
                        followVolume = tracks[i].FollowOnVolume >= 0f ? tracks[i].FollowOnVolume : tracks[i].SlideVolumeGoal;
                    }
                    followOnTracks[i].SetVolume(followVolume);
                    followOnTracks[i].StartOnTermination = false;
                    followOnTracks[i].Play(0f);
                }
                foreach (MusicBase track in tracks)
                {
                    track.Destroy();
                }
                tracks = followOnTracks;
                followOnTracks = new List<MusicBase>();
                startedTracks.Clear();
            }
        }
    }
}
