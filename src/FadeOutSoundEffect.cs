/*
 * Fades a sound's volume linearly to zero over fadeOutLength seconds and marks the sound ended at
 * zero. The fade starts immediately, or at the point where it ends together with a non-looping
 * clip.
 */
using UnityEngine;
public class FadeOutSoundEffect : SoundEffectBase
{
    protected float fadeOutLength;

    protected float fadeOutTimer;

    /// <summary>
    /// Seconds of fade still to run; counts down to 0.
    /// </summary>
    protected float deltaCountdown;

    protected bool immediate;

    public FadeOutSoundEffect(float _fadeOutLength, bool _immediate = false)
    {
        fadeOutLength = _fadeOutLength;
        deltaCountdown = _fadeOutLength;
        immediate = _immediate;
    }

    public override void SetupEffect(SoundBase _soundBase)
    {
        base.SetupEffect(_soundBase);
        // A fade longer than the remaining clip is shortened. A 10 s clip at 8 s with a 3 s fade
        // gets a 2 s fade, and fadeOutTimer becomes 10 - 2 = 8, so the fade begins at once.
        if (!soundBase.SoundObject.loop && soundBase.SoundObject.clip.length - soundBase.SoundObject.time < fadeOutLength)
        {
            fadeOutLength = soundBase.SoundObject.clip.length - soundBase.SoundObject.time;
            deltaCountdown = fadeOutLength;
        }
        fadeOutTimer = soundBase.SoundObject.clip.length - fadeOutLength;
        if (immediate)
        {
            fadeOutTimer = 0f;
        }
    }

    public override void ProcessEffect()
    {
        if (soundBase.SoundObject.time >= fadeOutTimer)
        {
            // Zeroing the start time keeps the fade running once begun, even if playback time
            // wraps.
            fadeOutTimer = 0f;
            deltaCountdown -= Time.deltaTime;
            if (deltaCountdown < 0f)
            {
                deltaCountdown = 0f;
            }
            // Volume is the share of fade left. With length 2 and countdown 0.5, it is 1 - 1.5/2 =
            // 0.25.
            soundBase.SoundObject.volume = 1f - (fadeOutLength - deltaCountdown) / fadeOutLength;
        }
        if (soundBase.SoundObject.volume <= 0f)
        {
            soundBase.HasEnded = true;
        }
    }
}
