/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioTeleportLoadEvent : GameEvent
{
    public float delay;
    public AudioTeleportLoadEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
