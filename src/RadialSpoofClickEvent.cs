using UnityEngine;

public class RadialSpoofClickEvent : GameEvent {
    public RadialSpoofClickEvent()
    {
        // A momentary UI signal, not kept in the event history.
        storeEvent = false; //We don't want to store this event.
    }
}
