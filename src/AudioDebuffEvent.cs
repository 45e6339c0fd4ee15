/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioDebuffEvent : GameEvent
{
    public float delay;
    public AudioDebuffEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
