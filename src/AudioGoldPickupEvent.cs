/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioGoldPickupEvent : GameEvent
{
    public float delay;
    public AudioGoldPickupEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
