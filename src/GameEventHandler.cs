/*
 * Base class for event handlers: a subclass fills typeList and simulatedTypeList in its
 * constructor, and GetEventTypes and GetSimulatedEventTypes return them. Every processing and hook
 * method here is an empty virtual, so a handler reacts only through what it overrides or
 * overloads.
 */
using System;
using System.Collections.Generic;

public class GameEventHandler
{
    /// <summary>
    /// Defaults to 0 unless a constructor or subclass sets another value, as GameHandler does.
    /// </summary>
    protected int priority;
    protected List<Type> typeList;
    protected List<Type> simulatedTypeList;

    public GameEventHandler()
    {
        priority = 0;
        typeList = new List<Type>();
        simulatedTypeList = new List<Type>();
    }

    public GameEventHandler(int _priority)
    {
        priority = _priority;
        typeList = new List<Type>();
        simulatedTypeList = new List<Type>();
    }

    public int Priority
    {
        get { return priority; }
    }

    public virtual void ProcessGameEvent(GameEvent _event)
    {
    }

    public virtual void ProcessSimulatedGameEvent(GameEvent _event)
    {
    }

    public virtual void UndoGameEvent(GameEvent _event)
    {
    }

    public virtual void PreAdditionHook()
    {
    }

    public virtual void PostRemovalHook()
    {
    }

    /// <summary>
    /// Returns the list itself rather than a copy, so types added after construction are visible to
    /// callers too.
    /// </summary>
    public virtual List<Type> GetEventTypes()
    {
        return typeList;
    }

    public virtual List<Type> GetSimulatedEventTypes()
    {
        return simulatedTypeList;
    }
}
