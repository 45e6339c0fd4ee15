/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioDeathProtectEvent : GameEvent
{
    public float delay;
    public AudioDeathProtectEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
