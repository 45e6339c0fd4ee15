/*
 * An event that names an item type, wrapped in a TypeWrapper and exposed through both a field and
 * a property.
 */
using System;

public class LockerKillEvent : GameEvent
{
    public TypeWrapper killItemType;

    /// <summary>
    /// This parameterless form leaves killItemType null and leaves storeEvent untouched.
    /// </summary>
    public LockerKillEvent()
    {
    }

    public LockerKillEvent(System.Type _killItemType)
    {
        killItemType = new TypeWrapper(_killItemType);
        storeEvent = false;
    }

    public TypeWrapper KillItemType
    {
        get
        {
            return killItemType;
        }
        set
        {
            killItemType = value;
        }
    }
}
