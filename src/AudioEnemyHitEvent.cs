/*
 * GameEvent carrying a delay, an integer strength and a volume, with storeEvent set false.
 */
using UnityEngine;

public class AudioEnemyHitEvent : GameEvent
{
    public float delay;
    public float volume;
    public int strength;
    /// <summary>
    /// Without a volume argument, volume is fixed at 1.
    /// </summary>
    public AudioEnemyHitEvent(float _delay, int _strength)
    {
        delay = _delay;
        strength = _strength;
        volume = 1;
        storeEvent = false;
    }

    public AudioEnemyHitEvent(float _delay, int _strength, float _volume)
    {
        delay = _delay;
        strength = _strength;
        volume = _volume;
        storeEvent = false;
    }
}
