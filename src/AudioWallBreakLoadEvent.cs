/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioWallBreakLoadEvent : GameEvent
{
    public float delay;
    public AudioWallBreakLoadEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
