/*
 * Delay-and-volume event with storeEvent cleared; the one-argument constructor picks a random
 * volume.
 */
using System;
using UnityEngine;

public class AudioClickEvent : GameEvent
{
    public float delay = 0.0f;
    public float volume = 0.0f;
    public AudioClickEvent(float _delay)
    {
        this.delay = _delay;
        // Float Random.Range includes both ends, so volume lies from 0.65 to 0.9.
        volume = UnityEngine.Random.Range(0.65f, 0.9f);
        storeEvent = false;
    }
    public AudioClickEvent(float _delay, float _volume)
    {
        this.delay = _delay;
        this.volume = _volume;
        storeEvent = false;
    }

}
