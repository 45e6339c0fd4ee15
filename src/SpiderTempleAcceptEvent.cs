/*
 * Event with no data that sets storeEvent to false.
 */
using UnityEngine;

public class SpiderTempleAcceptEvent : GameEvent
{
    public SpiderTempleAcceptEvent()
    {
        storeEvent = false;
    }
}
