/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioPotionQuaffEvent : GameEvent
{
    public float delay;
    public AudioPotionQuaffEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
