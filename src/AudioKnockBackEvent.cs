/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioKnockBackEvent : GameEvent
{
    public float delay;
    public AudioKnockBackEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
