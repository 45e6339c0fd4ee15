/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioSecretEvent : GameEvent
{
    public float delay;
    public AudioSecretEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
