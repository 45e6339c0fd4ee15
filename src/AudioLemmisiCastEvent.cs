/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioLemmisiCastEvent : GameEvent
{
    public float delay;
    public AudioLemmisiCastEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
