using System.Collections.Generic;
using UnityEngine;

//This is the larger sound manager that will call on the various SoundBase cubles 
public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Only the last call before the next Update wins. Stop followed by Kill in the same frame runs
    /// only Kill.
    /// </summary>
    private static SoundControl nextFrame = SoundControl.none;
    private static List<SoundBase> Sounds;
    private static List<SoundBase> addedSoundBuffer;
    private static List<SoundBase> removedSoundsBuffer;
    protected static Dictionary<string, AudioClip> audioLibrary;
    #region Intialization
    /// <summary>
    /// The lists are created in Awake. Static calls made before Awake would touch null lists, which
    /// AddSound and RemoveSound guard against and GetSound and LoadAudioClip do not.
    /// </summary>
    private void Awake()
    {
        Sounds = new List<SoundBase>();
        addedSoundBuffer = new List<SoundBase>();
        removedSoundsBuffer = new List<SoundBase>();
        audioLibrary = new Dictionary<string, AudioClip>();
    }
    #endregion

    //This Update does need to exist you know.
    private void Update()
    {
        // Buffered adds and removes are applied before iteration, so the Sounds list is never
        // changed while the foreach walks it.
        UpdateSoundList();
        foreach (SoundBase item in Sounds)
        {
            item.Process(Time.deltaTime);
        }
    }
    
    private void UpdateSoundList()
    {
        // Adds are applied before removes, so a sound added and removed in the same frame ends up
        // out of the list.
        foreach (SoundBase item in addedSoundBuffer)
        {
            Sounds.Add(item);
        }
        foreach (SoundBase item in removedSoundsBuffer)
        {
            Sounds.Remove(item);
        }
        addedSoundBuffer.Clear();
        removedSoundsBuffer.Clear();
        //check the nextFrame for playall, pauseall, and stopall stride.
        if(nextFrame == SoundControl.playAll)
        {
            foreach (SoundBase item in Sounds)
            {
                item.Play();
            }
            nextFrame = SoundControl.none;
        }
        else if( nextFrame == SoundControl.stopAll)
        {
            foreach (SoundBase item in Sounds)
            {
                item.Stop();
            }
            nextFrame = SoundControl.none;
        }
        else if(nextFrame == SoundControl.pauseAll)
        {
            foreach (SoundBase item in Sounds)
            {
                item.Pause();
            }
            nextFrame = SoundControl.none;
        }
        else if(nextFrame == SoundControl.killAll)
        {
            // Destroy is called on every sound. Removal is expected to come through RemoveSound,
            // and those removals only reach Sounds on the next frame.
            foreach (SoundBase item in Sounds)
            {
                item.Destroy();
            }
            nextFrame = SoundControl.none;
        }
    }
  
    //Adding a sound from the AddedSound buffer (singular from SoundBase)
    public static void AddSound(SoundBase _newSound)
    {
        if (addedSoundBuffer != null)
        {
            // Another sound with the same path already waiting in the buffer causes this one to be
            // dropped. Sounds already in the main list are not checked here.
            bool safeToAdd = true;
            foreach (SoundBase item in addedSoundBuffer)
            {
                if (_newSound.SoundPath == item.SoundPath)
                    safeToAdd = false;
            }
            if(safeToAdd)
                addedSoundBuffer.Add(_newSound);
        }

    }
    //add the sound into the removedList, this gets done when the sound gets destroyed.
    public static void RemoveSound(SoundBase _Sound)
    {
        if (removedSoundsBuffer != null)
        {
            removedSoundsBuffer.Add(_Sound);
        }
    }
    //this is used to get the sound by the file reference. Check the SoundBase for more information
    public static SoundBase GetSound(string _path)
    {
        // The active list is searched before the pending buffer, so a sound created this frame can
        // still be found.
        foreach (SoundBase item in Sounds)
        {
            if (item.SoundPath == _path)
                return item;
        }
        //preventing spamming an already listed sound
        foreach (SoundBase item in addedSoundBuffer)
        {
            if (item.SoundPath == _path)
                return item;
        }
        return null;
    }
    //Calls the playAll that will have SoundBase play
    public static void PlayAll()
    {
        nextFrame = SoundControl.playAll;
    }
    //Calls the pauseAll that will have SoundBase pause
    public static void PauseAll()
    {
        nextFrame = SoundControl.pauseAll;
    }
    //Calls the stopAll that will have SoundBase stop
    public static void StopAll()
    {
        nextFrame = SoundControl.stopAll;
    }
    public static void KillAll()
    {
        nextFrame = SoundControl.killAll;
    }

    public static AudioClip LoadAudioClip(string _path)
    {
        // Each clip is loaded from Resources once and then cached by path. A failed load caches
        // null, so later calls also return null for that path.
        if(audioLibrary.ContainsKey(_path))
        {
            return audioLibrary[_path];
        }
        else
        {
            AudioClip newAudioClip = (AudioClip)Resources.Load(_path);
            audioLibrary.Add(_path, newAudioClip);
            return newAudioClip;
        }
    }
}
