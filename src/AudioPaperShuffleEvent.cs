/*
 * GameEvent carrying a delay and a volume, with storeEvent set false.
 */
using UnityEngine;

public class AudioPaperShuffleEvent : GameEvent
{
    public float delay;
    public float volume;
    public AudioPaperShuffleEvent(float _delay)
    {
        delay = _delay;
        // Without a volume argument, Random.Range picks one between 0.65 and 0.9.
        volume = Random.Range(0.65f, 0.9f);
        storeEvent = false;
    }

    public AudioPaperShuffleEvent(float _delay, float _volume)
    {
        delay = _delay;
        volume = _volume;
        storeEvent = false;
    }
}
