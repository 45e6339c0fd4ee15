/*
 * GameEvent carrying a delay and onPlayer flag, defaulting to 0 and false; storeEvent false.
 */
using UnityEngine;

public class AudioLifestealEvent : GameEvent
{
    public float delay;
    public bool onPlayer;
    public AudioLifestealEvent(float _delay = 0f, bool _onPlayer = false)
    {
        delay = _delay;
        onPlayer = _onPlayer;
        storeEvent = false;
    }
}
