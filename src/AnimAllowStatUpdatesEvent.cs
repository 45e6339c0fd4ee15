/*
 * Event carrying a flag that allows or blocks stat updates, created with storeEvent cleared.
 */
using UnityEngine;

public class AnimAllowStatUpdatesEvent : GameEvent 
{
    public bool allow;

    public AnimAllowStatUpdatesEvent(bool _allow)
    {
        allow = _allow;
        storeEvent = false;
    }
}
