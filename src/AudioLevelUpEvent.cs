/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioLevelUpEvent : GameEvent
{
    public float delay;
    public AudioLevelUpEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
