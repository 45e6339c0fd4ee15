/*
 * An event that describes an item type placed at a locker index, wrapping the System.Type in a
 * TypeWrapper. The two properties read and write the same public fields.
 */
using System;

public class LockerAddEvent : GameEvent
{
    public TypeWrapper newItemType;
    public int lockerIdex;

    /// <summary>
    /// This form leaves both fields at their defaults and does not turn off storeEvent, unlike the
    /// typed constructor.
    /// </summary>
    public LockerAddEvent()
    {
    }

    public LockerAddEvent(System.Type _newItemType, int _lockerIndex)
    {
        newItemType = new TypeWrapper(_newItemType);
        lockerIdex = _lockerIndex;
        storeEvent = false;
    }

    public TypeWrapper NewItemType
    {
        get
        {
            return newItemType;
        }
        set
        {
            newItemType = value;
        }
    }

    public int LockerIndex
    {
        get
        {
            return lockerIdex;
        }
        set
        {
            lockerIdex = value;
        }
    }
}
