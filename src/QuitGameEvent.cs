/*
 * Game event with no data, built with storeEvent set to false.
 */
using UnityEngine;

public class QuitGameEvent : GameEvent
{
    public QuitGameEvent()
    {
        storeEvent = false;
    }
}
