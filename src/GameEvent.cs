/*
 * Base type for the events handed to handlers; a new event starts with storeEvent true, simulated
 * false and sceneGuid as an empty Guid.
 */
using System;

public class GameEvent
{

    public bool storeEvent;
    public bool simulated;
    public Guid sceneGuid;

    public GameEvent()
    {
        storeEvent = true;
        simulated = false;
    }
    public override string ToString()
    {
        return base.ToString();
    }



}
