/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioConvertFullEvent : GameEvent
{
    public float delay;
    public AudioConvertFullEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
