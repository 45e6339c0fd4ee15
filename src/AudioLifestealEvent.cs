using UnityEngine;

public class AudioLifestealEvent : GameEvent
{
    public float delay;
    public bool onPlayer;
    public AudioLifestealEvent(float _delay, bool _onPlayer)
    {
        delay = _delay;
        onPlayer = _onPlayer;
        // Not stored; onPlayer picks which side the cue applies to.
        storeEvent = false;
    }
}
