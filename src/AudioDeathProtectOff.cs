/*
 * GameEvent carrying a delay and an onPlayer flag, with storeEvent false.
 */
using UnityEngine;

public class AudioDeathProtectOff : GameEvent
{
    public float delay;
    public bool onPlayer;
    public AudioDeathProtectOff(float _delay, bool _onPlayer)
    {
        delay = _delay;
        onPlayer = _onPlayer;
        storeEvent = false;
    }
}
