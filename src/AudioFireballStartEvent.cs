/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioFireballStartEvent : GameEvent
{
    public float delay;
    public AudioFireballStartEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
