/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioStampEvent : GameEvent
{
    public float delay;
    public AudioStampEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
