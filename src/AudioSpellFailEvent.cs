/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioSpellFailEvent : GameEvent
{
    public float delay;
    public AudioSpellFailEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
