/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioMightCastEvent : GameEvent
{
    public float delay;
    public AudioMightCastEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
