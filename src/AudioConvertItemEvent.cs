/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioConvertItemEvent : GameEvent
{
    public float delay;
    public AudioConvertItemEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
