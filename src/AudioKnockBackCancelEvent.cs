/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioKnockBackCancelEvent : GameEvent
{
    public float delay;
    public AudioKnockBackCancelEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
