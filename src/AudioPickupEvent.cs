/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioPickupEvent : GameEvent
{
    public float delay;
    public AudioPickupEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
