/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioPietyGainEvent : GameEvent
{
    public float delay;
    public AudioPietyGainEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
