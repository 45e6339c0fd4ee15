/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioListLevelUpEvent : GameEvent
{
    public float delay;
    public AudioListLevelUpEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
