/*
 * Plays one audio clip as a component on its own GameObject, with the AudioSource on a second
 * GameObject. CreateNew loads the clip and registers the sound with SoundManager. Process then
 * counts down the delay, starts the clip, runs the attached effects, drives any child sounds and
 * marks the sound ended. A top-level sound that has ended calls SoundEnds. SoundEnds restarts a
 * looping clip. Otherwise it waits, if required, until every child has ended, then plays its
 * firing sounds and destroys itself. Child sounds are removed from SoundManager and are driven
 * only by their parent's Process.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SoundBase : DDGameObject
{
    protected float currentTime;
    protected float volume;
    /// <summary>
    /// Positive values are seconds left before the clip starts. -100 marks a clip that has been
    /// started or stopped; at that value Process won't start it again and SetDelay adds nothing.
    /// </summary>
    protected float remainingDelay;


    protected bool isPaused;
    protected bool isPlaying;
    protected bool loops;
    protected bool hasEnded;

    protected String soundPath;





    protected SoundBase parentSound;
    protected AudioSource soundObject;


    //A set of sounds that will be activated once this one ends
    protected List<SoundBase> firingSounds;

    //A set of sounds that will recieve updates along with this sound
    public List<SoundBase> childSounds;

    //Effects that this sound should be doing
    public List<SoundEffectBase> soundEffects;

    /// <summary>
    /// When true, a finished top-level sound stays alive until ChildrenArePlaying returns false.
    /// </summary>
    protected bool waitsForChildren = true;

    //Constructor
    public SoundBase()
    {
    }

    public bool Loops
    {
        // Reads the AudioSource's loop flag rather than the loops field; without an AudioSource it
        // reports false, and setting it does nothing.
        get { if (soundObject != null) return soundObject.loop; return false; }
        set { if (soundObject != null) soundObject.loop = value; }
    }

    public bool HasEnded
    {
        get { return hasEnded; }
        set { hasEnded = value; }
    }

    public AudioSource SoundObject { get { return soundObject; } }
    public String SoundPath { get { return soundPath; } }

    public float Volume
    {
        get { return volume; }
        set
        {
            volume = value;

            // Clamped to [0,1]. The AudioSource then gets the clamped value times the master
            // effects volume, so 0.5 with a master of 0.8 gives 0.4, and 1.5 becomes 1.
            if (volume > 1)
                volume = 1;
            else
                if (volume < 0)
                    volume = 0;

            if (soundObject != null)
            {
                
                soundObject.volume = volume * InfoCarrier.GetInfoCarrier().EffectsVolumeMaster;

            }
        }
    }



    //Method to initialise a new sound
    public static SoundBase CreateNew(bool _regWithManager,String _soundPath)
    {
        GameObject container = new GameObject();

        // SetupSound creates a second GameObject for the AudioSource, and Destroy removes that one
        // explicitly.
        SoundBase temp = (SoundBase)container.AddComponent(typeof(SoundBase));

        temp.soundPath = _soundPath;

        temp.name = "SoundObject_" + _soundPath;

        // Set on the field, so the property's clamp and AudioSource write are skipped; SetupSound
        // gives the AudioSource the full master volume, which matches 1.
        temp.volume = 1;
        temp.SetupSound();
        temp.RegWithManager(_regWithManager);
        temp.waitsForChildren = true;

        return temp;
    }



    private void SetupSound()
    {
        



        // soundEffects is created here, while childSounds and firingSounds are created in
        // SetupDDGameObject. AddSoundEffect, AddChildSound and AddEndFiringSound each need their
        // list to exist first.
        soundEffects = new List<SoundEffectBase>();

        GameObject container = new GameObject();

        soundObject = (AudioSource)container.AddComponent(typeof(AudioSource));

        soundObject.clip = SoundManager.LoadAudioClip(soundPath);

        soundObject.volume = InfoCarrier.GetInfoCarrier().EffectsVolumeMaster;

        // The clip only starts when Process calls Play after the delay has run out.
        soundObject.playOnAwake = false;
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        currentTime = 0;

        

        childSounds = new List<SoundBase>();
        firingSounds = new List<SoundBase>();



        isPlaying = false;
        isPaused = false;
    }

    protected void RegWithManager(bool _regWithManager)
    {
        if (_regWithManager)
        {
            // Only sounds without a parent are registered; a child is processed through its parent
            // instead.
            if (parentSound == null)
                SoundManager.AddSound(this);

        }
        else SoundManager.RemoveSound(this);
    }

    



    //Every frame
    public virtual void Process(float _deltaTime)
    {



        //Wait until our delay is complete
        if (remainingDelay > 0)
        {
            // With a delay of 0.5 and frames of 0.2, the delay goes to 0.3, then 0.1, then -0.1,
            // and the clip starts on the third frame.
            remainingDelay -= _deltaTime;
        }

        // The > -100 check keeps a clip that already finished or was stopped from starting again.
        if (remainingDelay <= 0 && !soundObject.isPlaying&&remainingDelay>-100)
        {
            soundObject.Play();
            remainingDelay = - 100;
        }



        foreach (SoundEffectBase soundEffect in soundEffects)
        {
            soundEffect.ProcessEffect();
        }


        foreach (SoundBase childSound in childSounds)
        {
            childSound.Process(_deltaTime);
        }


        // Ended once the delay is done and the clip is silent; a paused clip does not count as
        // ended here.
        if (!soundObject.isPlaying&&remainingDelay<=0&&!isPaused)
        {
            hasEnded = true;
        }


        //Check if we're at the end
        if (parentSound == null && hasEnded)
        {
            
            SoundEnds();
        }
    }

    private bool ChildrenArePlaying()
    {
        // True if this sound or any descendant has not ended; the recursion covers grandchildren
        // too.
        bool they = !hasEnded;

        foreach (SoundBase childSound in childSounds)
        {
            if (childSound.ChildrenArePlaying())
                they = true;
        }

        return they;
    }

    public virtual void SetDelay(float _delay, bool _recurseToChildren)
    {
        if (remainingDelay > -100)
        {
            // Delays add up: a remaining 0.5 plus SetDelay(0.3) gives 0.8.
            remainingDelay += _delay;
        }

        if (_recurseToChildren)
        {
            foreach (SoundBase childSound in childSounds)
            {
                childSound.SetDelay(_delay,true);
            }
        }
    }

    public virtual void Play(float _delay, bool _recurseToChildren = true)
    {
        // Children get the delay only through SetDelay's recursion; the loop below calls their
        // parameterless Play.
        SetDelay(_delay, _recurseToChildren);

        if (isPaused)
            soundObject.Play();

        isPlaying = true;
        isPaused = false;

        foreach (SoundBase childSound in childSounds)
        {
            childSound.Play();
        }
    }

    public virtual void Play()
    {
        // The clip itself is only restarted here when resuming from a pause; a fresh sound starts
        // in Process once its delay ends.
        if (isPaused)
            soundObject.Play();

        isPlaying = true;
        isPaused = false;

        

        foreach (SoundBase childSound in childSounds)
        {
            childSound.Play();
        }
    }

    public virtual void Stop()
    {
        remainingDelay = -100;

        isPlaying = false;

        foreach (SoundBase childSound in childSounds)
        {
            childSound.Stop();
        }

        // Clearing the loop flag also makes Loops return false from now on.
        soundObject.loop = false;

            soundObject.Stop();
    }

    public virtual void Pause()
    {
        isPaused = true;

        foreach (SoundBase childSound in childSounds)
        {
            childSound.Pause();
        }

        soundObject.Pause();
    }


    protected virtual void SoundEnds()
    {
        if (Loops)
        {
            Stop();
            Play();
        }
        else
        {
            hasEnded = true;

            if (parentSound == null)
            {
                if (waitsForChildren)
                {

                    // If a child is still playing, nothing is destroyed; hasEnded stays true, so
                    // Process calls SoundEnds again next frame until the children finish.
                    if (!ChildrenArePlaying())
                    {
                        //Activate firing sounds
                        foreach (SoundBase anim in firingSounds)
                        {
                            // Firing sounds are registered only now, so they are processed from
                            // the moment they are played.
                            anim.RegWithManager(true);
                            anim.Play();
                        }

                        Destroy();

                    }
                }
                else
                {
                    foreach (SoundBase anim in firingSounds)
                    {
                        anim.RegWithManager(true);
                        anim.Play();
                    }

                    Destroy();
                }
            }


            


        }
    }



    public override void Destroy()
    {
        UnityEngine.Object.Destroy(soundObject.gameObject);

        
        // Unregisters from SoundManager after the AudioSource's GameObject is destroyed.
        RegWithManager(false);
        base.Destroy();
    }

    //Add a child sound
    public virtual void AddChildSound(SoundBase _child)
    {
        // The parent is set and the child is removed from SoundManager, so only this sound's
        // Process drives it.
        _child.parentSound = this;
        _child.RegWithManager(false);
        childSounds.Add(_child);
        AddChild(_child);
    }

    public virtual void RemoveChildSound(SoundBase _child)
    {
        // The child is not re-registered with SoundManager here.
        _child.parentSound = null;
        childSounds.Remove(_child);
        RemoveChild(_child);
    }

    public virtual void AddEndFiringSound(SoundBase _anim)
    {
        firingSounds.Add(_anim);
    }

    public virtual void RemoveEndFiringAnim(SoundBase _anim)
    {
        firingSounds.Remove(_anim);
    }

    public virtual void AddSoundEffect(SoundEffectBase _soundEffect)
    {
        soundEffects.Add(_soundEffect);
        // The effect is linked to this sound after being listed, and its ProcessEffect then runs
        // on every Process call.
        _soundEffect.SetupEffect(this);
    }
}
