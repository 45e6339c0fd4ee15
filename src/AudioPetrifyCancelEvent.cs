/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioPetrifyCancelEvent : GameEvent
{
    public float delay;
    public AudioPetrifyCancelEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
