/*
 * GameEvent carrying only a delay, default 0, with storeEvent false.
 */
using UnityEngine;

public class AudioFirstStrikeCastEvent : GameEvent
{
    public float delay;
    public AudioFirstStrikeCastEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}
