/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioItemChargeEvent : GameEvent
{
    public float delay;
    public AudioItemChargeEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
