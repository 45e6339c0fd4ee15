/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioPetrifyLoadEvent : GameEvent
{
    public float delay;
    public AudioPetrifyLoadEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
