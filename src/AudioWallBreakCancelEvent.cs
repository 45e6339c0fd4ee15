/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioWallBreakCancelEvent : GameEvent
{
    public float delay;
    public AudioWallBreakCancelEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
