using System.Collections.Generic;

/// <summary>
/// Orders an event type's handler list by Priority, lowest first, so a handler with a lower
/// priority number sees the event before one with a higher number.
/// </summary>
public class HandlerComparer : IComparer<GameEventHandler>
{
    public int Compare(GameEventHandler _a, GameEventHandler _b)
    {
        return _a.Priority.CompareTo(_b.Priority);
    }
}
