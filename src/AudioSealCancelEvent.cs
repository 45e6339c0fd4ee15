/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioSealCancelEvent : GameEvent
{
    public float delay;
    public AudioSealCancelEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
