/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioSummonCastEvent : GameEvent
{
    public float delay;
    public AudioSummonCastEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
