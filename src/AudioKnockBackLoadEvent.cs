/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioKnockBackLoadEvent : GameEvent
{
    public float delay;
    public AudioKnockBackLoadEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
