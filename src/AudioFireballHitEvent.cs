/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioFireballHitEvent : GameEvent
{
    public float delay;
    public AudioFireballHitEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
