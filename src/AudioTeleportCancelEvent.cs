/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioTeleportCancelEvent : GameEvent
{
    public float delay;
    public AudioTeleportCancelEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
