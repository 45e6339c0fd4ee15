/*
 * GameEvent carrying a delay and a useBoth flag, with storeEvent false.
 */
using UnityEngine;

public class AudioWallBreakEvent : GameEvent
{
    public float delay;
    public bool useBoth;
    public AudioWallBreakEvent(float _delay, bool _useBoth)
    {
        delay = _delay;
        useBoth = _useBoth;
        storeEvent = false;
    }
}
