/*
 * Wraps one music track in a persistent AudioSource. The track is loaded from resources, or
 * streamed as a remote OGG whose request is cached in MusicManager. Callers set a start delay,
 * volume slides and destroy-at-end. UpdateVolume, which advances by Time.deltaTime and so expects
 * per-frame calls, applies them. It counts down delays, starts the clip once it is ready and eases
 * the volume toward the goal. For tracks marked to end, it stops looping and fades out near the
 * end. The local volume is multiplied by the manager's global volume.
 */
using UnityEngine;

public class MusicBase : DDGameObject
{

	//========================
	// LOCAL VARIABLES
	//========================

	protected float volume = 1;
	/// <summary>
	/// Negative means unset. It is filled once, after destroy-at-end is set, while the track plays.
	/// </summary>
	protected float followOnVolume = -1;
	protected float slideVolumeGoal = 1;
	protected float slideVolumeDelta;
	protected float debugDelta;
	protected float startDelay;
	protected float actionDelay;
	/// <summary>
	/// Smallest remaining time seen so far, used to detect the playhead jumping back.
	/// </summary>
	protected float timeUntilEnd = 99999.5f;
	
	protected bool pendingStart;
	protected bool doomOnComplete;
	protected bool startOnTermination;
	protected bool isPaused;

	protected string filePath;
	protected AudioSource musicPlayer;
	protected AudioClip clip;
	protected WWW importSource;
	protected float importLength;
	
	//========================
	// CONSTRUCTOR
	//========================

	public bool StartOnTermination
	{
		get	{ return startOnTermination; }
		set	{ startOnTermination = value; }
	}
	public float SlideVolumeGoal
	{
		get	{ return slideVolumeGoal; }
	}
	public float FollowOnVolume
	{
		get	{ return followOnVolume; }
	}
	public bool DoomOnComplete
	{
		get	{ return doomOnComplete; }
	}
	public float Volume
	{
		get	{ return musicPlayer.volume; }
	}
	public bool IsPlaying
	{
		get	{ return musicPlayer.isPlaying; }
	}
	public bool IsReadyToPlay
	{
		get	{
			if (musicPlayer.clip != null)
			{
				return musicPlayer.clip.isReadyToPlay;
			}
			return false;
		}
	}
	public bool IsPaused
	{
		get	{ return isPaused; }
	}
	public float Length
	{
		get	{ return musicPlayer.clip.length; }
	}
	public bool IsEmpty
	{
		get	{ return musicPlayer.clip == null; }
	}
	public bool Loop
	{
		get { return musicPlayer.loop; }
		set { musicPlayer.loop = value; }
	}

public static MusicBase CreateNew (string _filePath)
{
	return CreateNew(_filePath, false);
}
public static MusicBase CreateNew (string _filePath, bool _externalImport)
{
	GameObject go = new GameObject();
	MusicBase music = (MusicBase)go.AddComponent(typeof(MusicBase));
	// Both the music object and its source object survive scene loads; Destroy removes both.
	DontDestroyOnLoad(music);
	music.filePath = _filePath;
	music.name = "MusicObject_" + _filePath;
	if (!_externalImport)
	{
		music.SetupSound();
	}
	else
	{
		music.SetupImportedSound();
	}
	return music;
}
	void SetupSound()
{
	GameObject go = new GameObject();
	musicPlayer = (AudioSource)go.AddComponent( typeof(AudioSource) );
	DontDestroyOnLoad(musicPlayer);
	musicPlayer.name = "MusicSourceObject_" + filePath;
	// A missing resource leaves the clip null. The object is still returned, and IsEmpty reports
	// true.
	musicPlayer.clip = (AudioClip)Resources.Load(filePath);
	musicPlayer.playOnAwake = false;
	if (MusicManager.GetMusicManager() != null)
	{
		musicPlayer.volume = MusicManager.GetMusicManager().Volume;
	}
	if (musicPlayer.clip == null)
	{
		Debug.Log ("MUSIC resource not found: " + filePath);
	}
}

	public override string ToString ()
	{
		return filePath;
	}

	void SetupImportedSound()
{
	importLength = -1;
	if (MusicManager.GetMusicManager() != null)
	{
		MusicManager mm = MusicManager.GetMusicManager();
		// A request already stored for this track is reused; otherwise a new one is started and
		// stored.
		if (mm.HasStoredWWW("http://www.musicstore.example/Game/Music/" + filePath + ".ogg"))
		{
			importSource = mm.RetrieveStoredWWW("http://www.musicstore.example/Game/Music/" + filePath + ".ogg");
			GameObject go = new GameObject();
			musicPlayer = (AudioSource)go.AddComponent( typeof(AudioSource) );
			DontDestroyOnLoad(musicPlayer);
			musicPlayer.name = "MusicSourceObject_" + filePath;
			// The clip is taken before the download finishes; IsReadyToPlay gates playback until
			// it can play.
			musicPlayer.clip = importSource.GetAudioClip(false, false, AudioType.OGGVORBIS);
			musicPlayer.volume = MusicManager.GetMusicManager().Volume;
			musicPlayer.playOnAwake = false;
		}
		else
		{
			importSource = new WWW("http://www.musicstore.example/Game/Music/" + filePath + ".ogg");
			GameObject go = new GameObject();
			musicPlayer = (AudioSource)go.AddComponent( typeof(AudioSource) );
			DontDestroyOnLoad(musicPlayer);
			musicPlayer.name = "MusicSourceObject_" + filePath;
			musicPlayer.clip = importSource.GetAudioClip(false, false, AudioType.OGGVORBIS);
			musicPlayer.volume = MusicManager.GetMusicManager().Volume;
			musicPlayer.playOnAwake = false;
			mm.StoreWWW(importSource);
		}
	}
}
//========================
	// CONCRETE METHODS
	//========================
	public void Play(float _startDelay)
	{
		// Does not start the clip; UpdateVolume starts it once the delay has elapsed and the clip
		// is ready.
		pendingStart = true;
		startDelay = _startDelay;
	}
	
	public void Pause()
	{
		// Pauses only a playing clip, so Unpause resumes only what Pause stopped.
		if (musicPlayer.isPlaying)
		{
			musicPlayer.Pause();
			isPaused = true;
		}
	}

	public void Unpause()
	{
		if (isPaused)
		{
			musicPlayer.Play();
			isPaused = false;
		}
	}
	
	/// <summary>
	/// The delta is the number of seconds the slide takes, and the action delay is the number of
	/// seconds before it begins.
	/// </summary>
	public void SetSlideVolume(float _finalVolume, float _delta, float _actionDelay)
	{
		slideVolumeDelta = _delta;
		slideVolumeGoal = _finalVolume;
		actionDelay = _actionDelay;
	}
	
	public void SetSlideVolumeGoal(float _finalVolume)
	{
		slideVolumeGoal = _finalVolume;
	}

	public float GetRemainingTime()
	{
		if (importSource != null)
		{
			// While the download is pending, the remaining time is 99999 minus the play time, so
			// end-of-track checks cannot fire. Once the download is done, the clip length is
			// cached.
			if (importSource.isDone)
			{
				if (importLength < 0)
				{
					importLength = importSource.audioClip.length;
					return importLength - musicPlayer.time;
				}
				return importLength - musicPlayer.time;
			}
			return 99999 - musicPlayer.time;
		}
		return musicPlayer.clip.length - musicPlayer.time;
	}

	public void SetVolume(float _volume)
	{
		// Without a manager, nothing changes, including the local volume.
		if (MusicManager.GetMusicManager() != null)
		{
			musicPlayer.volume = _volume * MusicManager.GetMusicManager().Volume;
			volume = _volume;
			slideVolumeGoal = _volume;
			slideVolumeDelta = 0;
		}
	}
	
	public void UpdateGlobalVolume()
	{
		if (MusicManager.GetMusicManager() != null)
		{
			musicPlayer.volume = volume * MusicManager.GetMusicManager().Volume;
		}
	}
	
	public void DestroyAtEnd()
	{
		doomOnComplete = true;
	}
	
	public void FlattenDestructionRules()
	{
		doomOnComplete = false;
	}
	
	public void SetPosition(float _position)
	{
		musicPlayer.time = _position;
	}
	
	public void UpdateVolume()
	{
		debugDelta +=Time.deltaTime;
		if (debugDelta >= 1)
		{
			debugDelta = 0;
		}
		
		if(doomOnComplete && musicPlayer.isPlaying)
		{
			// The follow-on volume is the current volume if no slide is running, or the slide goal
			// if one is.
			if (followOnVolume < 0)
			{
				if (slideVolumeDelta <= 0)
				{
					followOnVolume = volume;
				}
			}
			if (followOnVolume < 0)
			{
				if (slideVolumeDelta > 0)
				{
					followOnVolume = slideVolumeGoal;
				}
			}
			
			musicPlayer.loop = false;
			float timeRemaining = GetRemainingTime();
			float maxDeltaAllowed = 0.2f;
			// Allowed window is 0.2 s, or two frames when frames are under 0.1 s. Example:
			// deltaTime 0.016 gives 0.032.
			if (Time.deltaTime < maxDeltaAllowed/2)
			{
				maxDeltaAllowed = Time.deltaTime*2;
			}

			// Fires near the end, or when the remaining time rises above its minimum because the
			// playhead went back. In that case, the clip is replayed 0.01 s or less before its end
			// so it finishes at once. Either way, the volume fades to zero with no delay.
			if (timeRemaining < maxDeltaAllowed || timeRemaining > timeUntilEnd)
			{
				slideVolumeDelta = 0;
				if (timeRemaining > timeUntilEnd)
				{
					slideVolumeDelta = 0;
					timeRemaining = Mathf.Min(0.01f, timeUntilEnd);
					musicPlayer.Play();
					SetPosition(Length - timeRemaining);
				}
				actionDelay = 0;
				slideVolumeGoal = 0;
			}
			timeUntilEnd = Mathf.Min(timeRemaining, timeUntilEnd);
		}
		
		if (startDelay > 0)
		{
			startDelay -= Time.deltaTime;
		}
		// The manager is dereferenced here, so it must exist once a start is pending.
		if (pendingStart && startDelay <= 0 && musicPlayer.clip.isReadyToPlay && !MusicManager.GetMusicManager().waitForExternal)
		{
			pendingStart = false;
			if (!musicPlayer.isPlaying)
			{
				if (!doomOnComplete)
				{
					musicPlayer.loop = true;
				}
				else
				{
					musicPlayer.loop = false;
				}
				musicPlayer.Play();
			}

		}
	if (musicPlayer.isPlaying && pendingStart) //just in case
	{
		pendingStart = false;
	}
		
		if (actionDelay > 0)
		{
			actionDelay -= Time.deltaTime;
		}
		else
		{

			// With external music, the volume jumps straight to the goal instead of sliding.
			if (volume != slideVolumeGoal && musicPlayer.isPlaying && MusicManager.GetMusicManager().usingExternalMusic)
			{
				volume = slideVolumeGoal;
				musicPlayer.volume = volume * MusicManager.GetMusicManager().Volume;
			}
			if (volume != slideVolumeGoal && musicPlayer.isPlaying)
			{
							float deltaRatio = 1;
				if (slideVolumeDelta > 0)
				{
					// Linear slide. Example: volume 0, goal 1, delta 2 s, dt 0.5 give ratio 0.25
					// and volume 0.25. Next come 0.5 and 0.75, and when the delta reaches 0.5 the
					// ratio is 1, giving 1.
					deltaRatio = Time.deltaTime / slideVolumeDelta;
					if (deltaRatio > 1)
					{
						deltaRatio = 1;
					}
					
				slideVolumeDelta -= Time.deltaTime;
				if (slideVolumeDelta < 0)
				{
					slideVolumeDelta = 0;
				}
				}
				float deltaSize = (slideVolumeGoal - volume)*deltaRatio;
				
				volume += deltaSize;
				if (deltaSize != 0 && MusicManager.GetMusicManager() != null)
				{
					musicPlayer.volume = volume * MusicManager.GetMusicManager().Volume;
				}
			}
		}
	}
	

	/// <summary>
	/// Destroys the separate AudioSource object before the base teardown.
	/// </summary>
	public override void Destroy ()
	{
		Destroy(musicPlayer.gameObject);
		base.Destroy ();
	}
}
