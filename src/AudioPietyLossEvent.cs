/*
 * GameEvent carrying a delay and a spend flag, with storeEvent false.
 */
using UnityEngine;

public class AudioPietyLossEvent : GameEvent
{
    public float delay;
    public bool spend;
    public AudioPietyLossEvent(float _delay, bool _spend)
    {
        delay = _delay;
        spend = _spend;
        storeEvent = false;
    }
}
