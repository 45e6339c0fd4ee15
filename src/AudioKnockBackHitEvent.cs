/*
 * GameEvent carrying a delay and a hitTwice flag, with storeEvent set false.
 */
using UnityEngine;

public class AudioKnockBackHitEvent : GameEvent
{
    public float delay;
    public bool hitTwice;
    public AudioKnockBackHitEvent(float _delay, bool _hitTwice)
    {
        delay = _delay;
        hitTwice = _hitTwice;
        storeEvent = false;
    }
}
