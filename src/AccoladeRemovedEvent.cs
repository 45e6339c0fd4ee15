/*
 * Event naming the Type of a removed accolade, built with storeEvent false.
 */
using System;

public class AccoladeRemovedEvent : GameEvent
{
    public Type accoladeType;

    public AccoladeRemovedEvent(Type _accoladeType)
    {
        accoladeType = _accoladeType;
        storeEvent = false;
    }
}
