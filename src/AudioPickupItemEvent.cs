/*
 * GameEvent carrying a delay plus magical and stacking flags, both false unless passed; storeEvent
 * false.
 */
using UnityEngine;

public class AudioPickupItemEvent : GameEvent
{
    public float delay;
    public bool magical;
    public bool stacking;
    public AudioPickupItemEvent(float _delay, bool _magical = false, bool _stacking = false)
    {
        delay = _delay;
        magical = _magical;
        stacking = _stacking;
        storeEvent = false;
    }
}
