/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioSealLoadEvent : GameEvent
{
    public float delay;
    public AudioSealLoadEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
