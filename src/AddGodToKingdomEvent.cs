/*
 * Event carrying a god Type, built with storeEvent set to false.
 */
using System;

public class AddGodToKingdomEvent : GameEvent
{
    public Type god;

    public AddGodToKingdomEvent(Type _god)
    {
        this.god = _god;
        this.storeEvent = false;
    }
}
