/*
 * Event that carries a message together with an event type and its arguments, for a confirmation
 * box about that event.
 */
using System;

public class ConfirmChoiceEvent : GameEvent
{
    public string message;
    public Type eventType;
    public object[] eventArgs;

    public ConfirmChoiceEvent(string _message, Type _eventType, object[] _eventArgs) 
    {
        this.message = _message;
        this.eventType = _eventType;
        this.eventArgs = _eventArgs;
    }

    /// <summary>
    /// eventType must not be null here, since its Name is read.
    /// </summary>
    public override string ToString()
    {
        return base.ToString() + " Make a confirmation box for event: " + eventType.Name;
    }
}
