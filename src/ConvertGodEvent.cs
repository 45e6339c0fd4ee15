/*
 * Event carrying the god handler type, the god and the piety cost of a switch in worship;
 * storeEvent is set, unlike ConvertGodMessageEvent.
 */
using System;

public class ConvertGodEvent : GameEvent
{
    public Type godHandlerType;
    public GodBase god;
    public int pietyCost;

    public ConvertGodEvent(Type _godHandler, GodBase _god, int _pietyCost)
    {
        this.godHandlerType = _godHandler;
        this.god = _god;
        this.pietyCost = _pietyCost;
        this.storeEvent = true;
    }

    public override string ToString()
    {
        return base.ToString() + " Decided to worship ";
    }
}
