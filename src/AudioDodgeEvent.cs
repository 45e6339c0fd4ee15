/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioDodgeEvent : GameEvent
{
    public float delay;
    public AudioDodgeEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
