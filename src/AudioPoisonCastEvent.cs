/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioPoisonCastEvent : GameEvent
{
    public float delay;
    public AudioPoisonCastEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
