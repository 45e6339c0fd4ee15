/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioPoisonCancelEvent : GameEvent
{
    public float delay;
    public AudioPoisonCancelEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
