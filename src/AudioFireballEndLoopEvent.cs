/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioFireballEndLoopEvent : GameEvent
{
    public float delay;
    public AudioFireballEndLoopEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
