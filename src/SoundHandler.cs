/*
 * Turns gameplay audio events into sounds. The constructor lists the event types this handler
 * takes, and each ProcessGameEvent overload builds one or more SoundBase objects from a resource
 * path under sounds/SFX, sometimes picking a random variant, adjusts the volume and plays them
 * after the event's delay. The channeled casts (fireball, knockback, petrify, wall break, seal,
 * poison) share one pattern. A load or start event plays a start sound and keeps a looping sound
 * in a field. A cancel, cast or hit event later stops or fades that loop and sets the field back
 * to null. Cancel handlers also find the start sound by its path through SoundManager.GetSound and
 * fade it.
 */
using System;
using UnityEngine;
public class SoundHandler : GameEventHandler
{
    /// <summary>
    /// Holds the looping fireball sound from the start event until an end, hit or new start event
    /// handles it; null means no loop is tracked. The five loop fields below follow the same rule
    /// for their own cast, and handlers reach them only through this class's methods.
    /// </summary>
    protected SoundBase fireballLoop;
    protected SoundBase knockBackLoop;
    protected SoundBase petrifyLoop;
    protected SoundBase wallBlastLoop;
    protected SoundBase poisonLoop;
    protected SoundBase sealLoop;

    #region Intialization
    public SoundHandler()
        : base(1)
    {
        // Builds the list of audio event types this handler is registered for; the overloads below
        // take these types as their parameter.
        typeList.Add(typeof(EffectsVolumeSetEvent));
        typeList.Add(typeof(AudioEnemyHitEvent));
        typeList.Add(typeof(AudioPlayerHitEvent));
        typeList.Add(typeof(AudioFireballStartEvent));
        typeList.Add(typeof(AudioFireballEndLoopEvent));
        typeList.Add(typeof(AudioFireballHitEvent));
        typeList.Add(typeof(AudioPotionQuaffEvent));
        typeList.Add(typeof(AudioPickupEvent));
        typeList.Add(typeof(AudioDeathProtectEvent));
        typeList.Add(typeof(AudioFirstStrikeCastEvent));
        typeList.Add(typeof(AudioHealCastEvent));
        typeList.Add(typeof(AudioKnockBackLoadEvent));
        typeList.Add(typeof(AudioKnockBackCancelEvent));
        typeList.Add(typeof(AudioKnockBackEvent));
        typeList.Add(typeof(AudioKnockBackHitEvent));
        typeList.Add(typeof(AudioPetrifyLoadEvent));
        typeList.Add(typeof(AudioPetrifyCancelEvent));
        typeList.Add(typeof(AudioMightCastEvent));
        typeList.Add(typeof(AudioWallBreakEvent));
        typeList.Add(typeof(AudioWallBreakLoadEvent));
        typeList.Add(typeof(AudioWallBreakCancelEvent));
        typeList.Add(typeof(AudioLemmisiCastEvent));
        typeList.Add(typeof(AudioSummonCastEvent));
        typeList.Add(typeof(AudioTeleportLoadEvent));
        typeList.Add(typeof(AudioTeleportCancelEvent));
        typeList.Add(typeof(AudioTeleportCastEvent));
        typeList.Add(typeof(AudioBuffEvent));
        typeList.Add(typeof(AudioDebuffEvent));
        typeList.Add(typeof(AudioLevelUpEvent));
        typeList.Add(typeof(AudioPietyGainEvent));
        typeList.Add(typeof(AudioPietyLossEvent));
        typeList.Add(typeof(AudioGoldPickupEvent));
        typeList.Add(typeof(AudioBossKillEvent));
        typeList.Add(typeof(AudioDodgeEvent));
        typeList.Add(typeof(AudioSpellFailEvent));
        typeList.Add(typeof(AudioConvertItemEvent));
        typeList.Add(typeof(AudioConvertFullEvent));
        typeList.Add(typeof(AudioPickupItemEvent));
        typeList.Add(typeof(AudioManaburnEvent));
        typeList.Add(typeof(AudioCorrosionEvent));
        typeList.Add(typeof(AudioPoisonLoadEvent));
        typeList.Add(typeof(AudioPoisonCancelEvent));
        typeList.Add(typeof(AudioPoisonEvent));
        typeList.Add(typeof(AudioLifestealEvent));
        typeList.Add(typeof(AudioWeakenEvent));
        typeList.Add(typeof(AudioDeathProtectOn));
        typeList.Add(typeof(AudioDeathProtectOff));
        typeList.Add(typeof(AudioBloodpowerEvent));
        typeList.Add(typeof(AudioListLevelUpEvent));
        typeList.Add(typeof(AudioBuildingEvent));
        typeList.Add(typeof(AudioItemChargeEvent));
        typeList.Add(typeof(AudioPaperClickEvent));
        typeList.Add(typeof(AudioPaperShuffleEvent));
        typeList.Add(typeof(AudioCursedEvent));
        typeList.Add(typeof(AudioFallEvent));
        typeList.Add(typeof(AudioSecretEvent));
        typeList.Add(typeof(AudioStampEvent));
        typeList.Add(typeof(AudioSealLoadEvent));
        typeList.Add(typeof(AudioSealCancelEvent));
        typeList.Add(typeof(AudioSealCastEvent));
        typeList.Add(typeof(AudioItemUnableToUseEvent));
        typeList.Add(typeof(AudioClickEvent));

        //setting up sounds
        fireballLoop = null;
        // Together with the fireball line above, every loop field starts null, so the first load
        // event has nothing to stop and a cancel before any load does nothing.
        poisonLoop = null;
        sealLoop = null;
        petrifyLoop = null;
        wallBlastLoop = null;
        knockBackLoop = null;

    }

    #endregion

    #region ProcessGameEvents
    /// <summary>
    /// Stores the chosen effects volume in the shared InfoCarrier. When confirmation is requested,
    /// it queues an AudioConvertItemEvent through EventManager instead of playing a sound here, so
    /// the sample goes through the same event path and ends up in the Convert_Item handler below.
    /// </summary>
    public virtual void ProcessGameEvent(EffectsVolumeSetEvent _event)
    {
        InfoCarrier.GetInfoCarrier().EffectsVolumeMaster = _event.volume;

        if (_event.playConfirmation)
        {
            EventManager.AddEvent(new AudioConvertItemEvent(0.01f));
        }
    }
    public virtual void ProcessGameEvent(AudioEnemyHitEvent _event)
    {
        string soundPath = "sounds/SFX/Monster_Hit_Normal_";
        string variation = "AB";
        // Random.Range with int bounds excludes the upper bound, so Range(0, 2) yields 0 or 1, and
        // Substring takes that single letter, giving Monster_Hit_Normal_A or _B.
        soundPath += variation.Substring(UnityEngine.Random.Range(0, variation.Length), 1);
        SoundBase newSound = SoundBase.CreateNew(true, soundPath);
        // Volume is overridden only when below 1.0; an event volume of 1.0 or more leaves the
        // sound's own volume as created.
        if (_event.volume < 1.0f)
            newSound.Volume = _event.volume;
        newSound.Play(_event.delay);

    }
    public virtual void ProcessGameEvent(AudioPlayerHitEvent _event)
    {
        string soundPath;
        // Strength 0 picks the weak set and 2 the strong set. Any other value, such as 1 or a
        // negative number, falls to the normal set, which has three variants: Range(0, 3) gives 0
        // to 2, mapping to A, B or C.
        if (_event.strength == 0) //weak
        {
            soundPath = "sounds/SFX/Player_Hit_Weak_";
            string variation = "AB";
            soundPath += variation.Substring(UnityEngine.Random.Range(0, variation.Length), 1);

        }
        else if (_event.strength == 2) //strong
        {
            soundPath = "sounds/SFX/Player_Hit_Strong_";
            string variation = "AB";
            soundPath += variation.Substring(UnityEngine.Random.Range(0, variation.Length), 1);

        }
        else
        {
            soundPath = "sounds/SFX/Player_Hit_Normal_";
            string variation = "ABC";
            soundPath += variation.Substring(UnityEngine.Random.Range(0, variation.Length), 1);
        }
        SoundBase newSound = SoundBase.CreateNew(true, soundPath);
        if (_event.volume < 1.0f)
            newSound.Volume = _event.volume;
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioFireballStartEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Fireball_Cast_Start");
        newSound.Play(_event.delay);

        // Any loop already tracked is cut off hard, not faded, so a repeated start event restarts
        // the loop instead of stacking a second one.
        if (fireballLoop != null)
        {
            fireballLoop.Loops = false;
            fireballLoop.Stop();
            fireballLoop = null;
        }
        fireballLoop = SoundBase.CreateNew(true, "sounds/SFX/Fireball_Cast_Loop");
        fireballLoop.Loops = true;
        // The loop is scheduled 2 seconds after the start sound. An event delay of 0.5 starts the
        // start sound at 0.5 and the loop at 2.5.
        fireballLoop.Play(_event.delay + 2f);

        return;
    }
    /// <summary>
    /// Does nothing when no loop is tracked. The start sound is faded only inside that branch, so
    /// it is left alone if the loop was already cleared by a hit.
    /// </summary>
    public virtual void ProcessGameEvent(AudioFireballEndLoopEvent _event)
    {
        if (fireballLoop != null)
        {
            // A loop still waiting out its delay has not begun playing, so it is stopped at once.
            // An audible loop instead stops repeating and gets a 0.5 second fade, so it does not
            // cut off sharply.
            if (!fireballLoop.SoundObject.isPlaying) //just destroy this instantly since it never played
                fireballLoop.Stop();
            else
            {
                fireballLoop.Loops = false;
                fireballLoop.AddSoundEffect(new FadeOutSoundEffect(0.5f));
            }
            fireballLoop = null;
            // GetSound searches SoundManager's active list and then its pending-add buffer by
            // path, returning the first match or null, so the start sound is faded only while it
            // is still registered.
            SoundBase fireballStart = SoundManager.GetSound("sounds/SFX/Fireball_Cast_Start");
            if (fireballStart != null)
                fireballStart.AddSoundEffect(new FadeOutSoundEffect(0.5f));
        }
    }
    /// <summary>
    /// A hit ends the loop instantly without a fade, then plays the impact sound at the event's own
    /// delay.
    /// </summary>
    public virtual void ProcessGameEvent(AudioFireballHitEvent _event)
    {
        if (fireballLoop != null)
        {
            fireballLoop.Loops = false;
            fireballLoop.Stop();
            fireballLoop = null;
        }

        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Fireball_Hit");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioDeathProtectEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioFirstStrikeCastEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Getindare");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioHealCastEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Halpmeh");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioKnockBackLoadEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Knockback_Cast_Start");
        newSound.Play(_event.delay);

        // Same replace-then-start pattern as the fireball start, but the loop here is scheduled
        // 0.4 seconds after the start sound.
        if (knockBackLoop != null)
        {
            knockBackLoop.Loops = false;
            knockBackLoop.Stop();
            knockBackLoop = null;
        }
        knockBackLoop = SoundBase.CreateNew(true, "sounds/SFX/Knockback_Cast_Loop");
        knockBackLoop.Loops = true;
        knockBackLoop.Play(_event.delay + 0.4f);

        return;
    }
    /// <summary>
    /// Mirrors the fireball end-loop handler: stop an unstarted loop, fade an audible one over 0.5
    /// seconds, clear the field, then fade Knockback_Cast_Start if GetSound still finds it.
    /// </summary>
    public virtual void ProcessGameEvent(AudioKnockBackCancelEvent _event)
    {
        if (knockBackLoop != null)
        {
            if (!knockBackLoop.SoundObject.isPlaying) //just destroy this instantly since it never played
                knockBackLoop.Stop();
            else
            {
                knockBackLoop.Loops = false;
                knockBackLoop.AddSoundEffect(new FadeOutSoundEffect(0.5f));
            }
            knockBackLoop = null;
            SoundBase knockbackStart = SoundManager.GetSound("sounds/SFX/Knockback_Cast_Start");
            if (knockbackStart != null)
                knockbackStart.AddSoundEffect(new FadeOutSoundEffect(0.5f));
        }
    }
    /// <summary>
    /// The release ends the charge loop with a hard stop before playing the knockback sound itself.
    /// </summary>
    public virtual void ProcessGameEvent(AudioKnockBackEvent _event)
    {
        if (knockBackLoop != null)
        {
            knockBackLoop.Loops = false;
            knockBackLoop.Stop();
            knockBackLoop = null;
        }
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Knockback");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioKnockBackHitEvent _event)
    {
        // A single hit plays one random weak player-hit variant, 0.2 seconds after the event
        // delay.
        if (!_event.hitTwice)
        {
            string soundPath = "sounds/SFX/Player_Hit_Weak_";
            string variation = "AB";
            soundPath += variation.Substring(UnityEngine.Random.Range(0, variation.Length), 1);
            SoundBase newSound = SoundBase.CreateNew(true, soundPath);
            newSound.Play(_event.delay + 0.2f);
        }
        else
        {
             // For a double hit, A plays after a random extra delay d between 0 and 0.3 seconds,
             // and B plays after 0.3 minus d. With d = 0.1, A lands at delay + 0.1 and B at delay
             // + 0.2. The two offsets always add up to 0.3, so the pair is spread over that window
             // in a random order.
             float additionalDelay = UnityEngine.Random.RandomRange(0, 0.3f);
            
            SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Player_Hit_Weak_" + "A");
            newSound.Play(_event.delay + additionalDelay);

            SoundBase newSound2 = SoundBase.CreateNew(true, "sounds/SFX/Player_Hit_Weak_" + "B");
            newSound2.Play(_event.delay + (0.3f - additionalDelay));   
        }
    }
    public virtual void ProcessGameEvent(AudioPetrifyLoadEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Petrify_Cast_Start");
        newSound.Play(_event.delay);
        if (petrifyLoop != null)
        {
            petrifyLoop.Loops = false;
            petrifyLoop.Stop();
            petrifyLoop = null;
        }
        petrifyLoop = SoundBase.CreateNew(true, "sounds/SFX/Petrify_Cast_Loop");
        petrifyLoop.Loops = true;
        // The petrify loop follows its start sound by 0.45 seconds; the wall break, seal and
        // poison loads below use the same offset.
        petrifyLoop.Play(_event.delay + 0.45f);
        return;
    }
    /// <summary>
    /// Same cancel pattern as the other loops, fading Petrify_Cast_Start if it is still registered.
    /// </summary>
    public virtual void ProcessGameEvent(AudioPetrifyCancelEvent _event)
    {
        if (petrifyLoop != null)
        {
            if (!petrifyLoop.SoundObject.isPlaying) //just destroy this instantly since it never played
                petrifyLoop.Stop();
            else
            {
                petrifyLoop.Loops = false;
                petrifyLoop.AddSoundEffect(new FadeOutSoundEffect(0.5f));
            }
            petrifyLoop = null;
            SoundBase petrifyStart = SoundManager.GetSound("sounds/SFX/Petrify_Cast_Start");
            if (petrifyStart != null)
                petrifyStart.AddSoundEffect(new FadeOutSoundEffect(0.5f));
        }
    }
    /// <summary>
    /// Two sounds are layered at the same delay: the strength sound at its own volume and the
    /// generic buff sound at half volume underneath it.
    /// </summary>
    public virtual void ProcessGameEvent(AudioMightCastEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Strength");
        newSound.Play(_event.delay);

        newSound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
        newSound.Volume = 0.5f;
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioWallBreakLoadEvent _event)
    {
        // The wall break start sound plays at 0.7 volume. The loop that follows keeps whatever
        // volume CreateNew gives it.
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Wallbreak_Cast_Start");
        newSound.Volume = 0.7f;
        newSound.Play(_event.delay);

        if (wallBlastLoop != null)
        {
            wallBlastLoop.Loops = false;
            wallBlastLoop.Stop();
            wallBlastLoop = null;
        }
        wallBlastLoop = SoundBase.CreateNew(true, "sounds/SFX/Wallbreak_Cast_Loop");
        wallBlastLoop.Loops = true;
        wallBlastLoop.Play(_event.delay + 0.45f);
        return;
    }
    /// <summary>
    /// Same cancel pattern, using wallBlastLoop and the Wallbreak_Cast_Start path.
    /// </summary>
    public virtual void ProcessGameEvent(AudioWallBreakCancelEvent _event)
    {
        if (wallBlastLoop != null)
        {
            if (!wallBlastLoop.SoundObject.isPlaying) //just destroy this instantly since it never played
                wallBlastLoop.Stop();
            else
            {
                wallBlastLoop.Loops = false;
                wallBlastLoop.AddSoundEffect(new FadeOutSoundEffect(0.5f));
            }
            wallBlastLoop = null;
            SoundBase wallBreakStart = SoundManager.GetSound("sounds/SFX/Wallbreak_Cast_Start");
            if (wallBreakStart != null)
                wallBreakStart.AddSoundEffect(new FadeOutSoundEffect(0.5f));
        }
    }

    /// <summary>
    /// Plays the seal cast sound at 0.75 volume, matching the seal start sound.
    /// </summary>
    public virtual void ProcessGameEvent(AudioSealCastEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Seal_Cast");
        newSound.Volume = 0.75f;
        newSound.Play(_event.delay);
    }
    /// <summary>
    /// Same load pattern as the other channeled casts: the start sound at 0.75 volume, then a loop
    /// kept in sealLoop, 0.45 seconds later.
    /// </summary>
    public virtual void ProcessGameEvent(AudioSealLoadEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Seal_Cast_Start");
        newSound.Volume = 0.75f;
        newSound.Play(_event.delay);

        if (sealLoop != null)
        {
            sealLoop.Loops = false;
            sealLoop.Stop();
            sealLoop = null;
        }
        sealLoop = SoundBase.CreateNew(true, "sounds/SFX/Seal_Cast_Loop");
        sealLoop.Loops = true;
        sealLoop.Play(_event.delay + 0.45f);
        return;
    }
    /// <summary>
    /// Same cancel pattern, fading Seal_Cast_Start by path.
    /// </summary>
    public virtual void ProcessGameEvent(AudioSealCancelEvent _event)
    {
        if (sealLoop != null)
        {
            if (!sealLoop.SoundObject.isPlaying) //just destroy this instantly since it never played
                sealLoop.Stop();
            else
            {
                sealLoop.Loops = false;
                sealLoop.AddSoundEffect(new FadeOutSoundEffect(0.5f));
            }
            sealLoop = null;
            SoundBase wallBreakStart = SoundManager.GetSound("sounds/SFX/Seal_Cast_Start");
            if (wallBreakStart != null)
                wallBreakStart.AddSoundEffect(new FadeOutSoundEffect(0.5f));
        }
    }

    public virtual void ProcessGameEvent(AudioLemmisiCastEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Lemmisi");
        newSound.Play(_event.delay);
    }
    /// <summary>
    /// The buff sound plays first and the teleport sound 0.1 seconds later, so the two are slightly
    /// staggered.
    /// </summary>
    public virtual void ProcessGameEvent(AudioSummonCastEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
        newSound.Play(_event.delay);

        newSound = SoundBase.CreateNew(true, "sounds/SFX/Teleport");
        newSound.Play(_event.delay + 0.1f);
    }
    /// <summary>
    /// Teleport keeps no loop field. Its load plays only the generic buff sound, which the cancel
    /// handler below finds again by path.
    /// </summary>
    public virtual void ProcessGameEvent(AudioTeleportLoadEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioTeleportCancelEvent _event)
    {
        // This looks the sound up by the shared Player_Buff path. Whichever registered sound with
        // that path GetSound returns first is the one faded, even if another handler such as the
        // buff or death-protect one created it.
        SoundBase teleportStart = SoundManager.GetSound("sounds/SFX/Player_Buff");
        if (teleportStart != null)
            teleportStart.AddSoundEffect(new FadeOutSoundEffect(0.5f));
    }
    public virtual void ProcessGameEvent(AudioTeleportCastEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Teleport");
        newSound.Play(_event.delay);
    }

    /// <summary>
    /// Same load pattern, keeping the poison loop in poisonLoop, 0.45 seconds after
    /// Poison_Cast_Start.
    /// </summary>
    public virtual void ProcessGameEvent(AudioPoisonLoadEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Poison_Cast_Start");
        newSound.Play(_event.delay);

        if (poisonLoop != null)
        {
            poisonLoop.Loops = false;
            poisonLoop.Stop();
            poisonLoop = null;
        }
        poisonLoop = SoundBase.CreateNew(true, "sounds/SFX/Poison_Cast_Loop");
        poisonLoop.Loops = true;
        poisonLoop.Play(_event.delay + 0.45f);
        return;
    }
    /// <summary>
    /// Same cancel pattern, fading Poison_Cast_Start if GetSound still finds it.
    /// </summary>
    public virtual void ProcessGameEvent(AudioPoisonCancelEvent _event)
    {
        if (poisonLoop != null)
        {
            if (!poisonLoop.SoundObject.isPlaying) //just destroy this instantly since it never played
                poisonLoop.Stop();
            else
            {
                poisonLoop.Loops = false;
                poisonLoop.AddSoundEffect(new FadeOutSoundEffect(0.5f));
            }
            poisonLoop = null;
            SoundBase petrifyStart = SoundManager.GetSound("sounds/SFX/Poison_Cast_Start");
            if (petrifyStart != null)
                petrifyStart.AddSoundEffect(new FadeOutSoundEffect(0.5f));
        }
    }
    /// <summary>
    /// Ends the poison loop with a hard stop and plays no sound of its own.
    /// </summary>
    public virtual void ProcessGameEvent(AudioPoisonCastEvent _event)
    {
        if (poisonLoop != null)
        {
            poisonLoop.Loops = false;
            poisonLoop.Stop();
            poisonLoop = null;
        }
    }

    public virtual void ProcessGameEvent(AudioPotionQuaffEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Quaff_Potion");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioPickupEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Health_Pickup");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioGoldPickupEvent _event)
    {
        string soundPath = "sounds/SFX/Gold_Pickup_";
        string variation = "ABC";
        // Range(0, 3) yields 0, 1 or 2, so one of Gold_Pickup_A, _B or _C is chosen with equal
        // chance.
        soundPath += variation.Substring(UnityEngine.Random.Range(0, variation.Length), 1);
        SoundBase newSound = SoundBase.CreateNew(true, soundPath);
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioWallBreakEvent _event)
    {
        // Without useBoth, one random crumble variant plays. With it, both variants start at the
        // same delay and are heard together.
        if (!_event.useBoth)
        {
            string soundPath = "sounds/SFX/Wall_Crumble_";
            string variation = "AB";
            soundPath += variation.Substring(UnityEngine.Random.Range(0, variation.Length), 1);
            SoundBase newSound = SoundBase.CreateNew(true, soundPath);
            newSound.Play(_event.delay);
        }
        else
        {
            SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Wall_Crumble_A");
            newSound.Play(_event.delay);

            SoundBase newSound2 = SoundBase.CreateNew(true, "sounds/SFX/Wall_Crumble_B");
            newSound2.Play(_event.delay);
        }
    }
    public virtual void ProcessGameEvent(AudioBuffEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioDebuffEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Player_Debuff");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioCursedEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Player_Cursed");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioLevelUpEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Level_Up");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioListLevelUpEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Level_Up_List");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioPietyGainEvent _event)
    {
        // Plays only if GetSound finds no Piety_Gain sound in the active list or pending buffer.
        // Repeated gains while one is still registered are ignored instead of stacking.
        if (SoundManager.GetSound("sounds/SFX/Piety_Gain") == null)
        {
            SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Piety_Gain");
            newSound.Play(_event.delay);
        }
    }
    public virtual void ProcessGameEvent(AudioPietyLossEvent _event)
    {
        // Spending always plays its own sound. A plain loss goes through the same one-at-a-time
        // guard as a piety gain.
        if (_event.spend)
        {
            SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Piety_Spend");
            newSound.Play(_event.delay);
        }
        else if (SoundManager.GetSound("sounds/SFX/Piety_Loss") == null)
        {
            SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Piety_Loss");
            newSound.Play(_event.delay);
        }
    }
    public virtual void ProcessGameEvent(AudioBossKillEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Boss_Kill");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioDodgeEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Dodge");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioSpellFailEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Spell_Fail");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioConvertItemEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Convert_Item");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioConvertFullEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Convert_Full");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioPickupItemEvent _event)
    {
        // Stacking is checked first, so an item flagged both stacking and magical gets the
        // stacking sound.
        if(_event.stacking)
        {
            SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Pickup_Item_Stacking");
            newSound.Play(_event.delay);
        }
        else if (_event.magical)
        {
            SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Pickup_Item_Magical");
            newSound.Play(_event.delay);
        }
        else
        {
            SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Pickup_Item_Physical");
            newSound.Play(_event.delay);
        }
    }
    public virtual void ProcessGameEvent(AudioManaburnEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Manaburn");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioCorrosionEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Corrosion");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioPoisonEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Poison");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioLifestealEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Life_Stolen");
        newSound.Play(_event.delay);
    }
    /// <summary>
    /// Weaken reuses the lifesteal sound file.
    /// </summary>
    public virtual void ProcessGameEvent(AudioWeakenEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Life_Stolen");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioDeathProtectOn _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Death_Protect_Cast");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioDeathProtectOff _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Death_Protect_Save");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioBloodpowerEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Bloodpower");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioBuildingEvent _event)
    {
        // The building sound is paired with a random wall-crumble variant at quarter volume, both
        // starting at the same delay.
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Building");
        newSound.Play(_event.delay);

        string soundPath = "sounds/SFX/Wall_Crumble_";
        string variation = "AB";
        soundPath += variation.Substring(UnityEngine.Random.Range(0, variation.Length), 1);
        SoundBase secondSound = SoundBase.CreateNew(true, soundPath);
        secondSound.Volume = 0.25f;
        secondSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioItemChargeEvent _event)
    {
        // Charge and unable-to-use sounds both play at a fixed 0.6 volume.
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Item_Charge");
        newSound.Volume = 0.6f;
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioItemUnableToUseEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Unable_To_Use");
        newSound.Volume = 0.6f;
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioSecretEvent _event)
    {
        SoundBase newSound = SoundBase.CreateNew(true, "sounds/SFX/Secret");
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioPaperClickEvent _event)
    {
        SoundBase newSound;
        // Range(1, 5) with int bounds gives 1 to 4, so the path ends in Paper_Click1 through
        // Paper_Click4. The volume is fixed at 0.9 and ignores the event.
        string soundPath = "sounds/SFX/Paper_Click" + UnityEngine.Random.Range(1,5).ToString();
        newSound = SoundBase.CreateNew(true, soundPath);
        newSound.Volume = 0.9f;
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioPaperShuffleEvent _event)
    {
        SoundBase newSound;
        string soundPath = "sounds/SFX/Paper_Shuffle" + UnityEngine.Random.Range(1, 5).ToString();
        newSound = SoundBase.CreateNew(true, soundPath);
        // Unlike the hit handlers, the event volume is applied unconditionally, so a value of 1.0
        // or more is set as given.
        newSound.Volume = _event.volume;
        newSound.Play(_event.delay);
    }
    public virtual void ProcessGameEvent(AudioClickEvent _event)
    {
        SoundBase newSound;
        string soundPath = "sounds/SFX/Button_Click";
        newSound = SoundBase.CreateNew(true, soundPath);
        // The click volume is also taken from the event without the below-1.0 check.
        newSound.Volume = _event.volume;
        newSound.Play(_event.delay);
    }
    #endregion
}
