/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioTeleportCastEvent : GameEvent
{
    public float delay;
    public AudioTeleportCastEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
