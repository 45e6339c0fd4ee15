/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioSealCastEvent : GameEvent
{
    public float delay;
    public AudioSealCastEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
