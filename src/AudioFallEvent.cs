/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioFallEvent : GameEvent
{
    public float delay;
    public AudioFallEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
