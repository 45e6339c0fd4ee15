/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioCursedEvent : GameEvent
{
    public float delay;
    public AudioCursedEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
