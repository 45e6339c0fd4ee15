/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioHealCastEvent : GameEvent
{
    public float delay;
    public AudioHealCastEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
