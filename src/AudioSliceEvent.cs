/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioSliceEvent : GameEvent
{
    public float delay;
    public AudioSliceEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
