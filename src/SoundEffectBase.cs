using UnityEngine;

/// <summary>
/// Base for per-frame sound effects; the owning sound calls ProcessEffect once each Process.
/// </summary>
public class SoundEffectBase
{
    protected SoundBase soundBase;


    public SoundEffectBase()
    {
    }

    //Link this effect to its sound
    public virtual void SetupEffect(SoundBase _soundBase)
    {
        soundBase = _soundBase;
    }

    public virtual void ProcessEffect()
    {
    }
}
