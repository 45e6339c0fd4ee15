/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioPoisonLoadEvent : GameEvent
{
    public float delay;
    public AudioPoisonLoadEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
