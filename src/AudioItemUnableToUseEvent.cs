/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioItemUnableToUseEvent : GameEvent
{
    public float delay;
    public AudioItemUnableToUseEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
