/*
 * Stored game event carrying a worshipped god and its handler type. ToString appends a fixed
 * phrase to the base text.
 */
using System;

public class WorshipGodEvent : GameEvent
{
    public Type godHandlerType;
    public GodBase god;

    public WorshipGodEvent(Type _godHandler, GodBase _god)
        : base()
    {
        godHandlerType = _godHandler;
        god = _god;
        storeEvent = true;
    }

    public override string ToString()
    {
        return base.ToString() + " Decided to worship ";
    }
}
