/*
 * GameEvent carrying only a delay value, with storeEvent set false.
 */
using UnityEngine;

public class AudioPaperClickEvent : GameEvent
{
    public float delay;
    public AudioPaperClickEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}
