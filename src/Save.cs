/*
 * Defines GameEvent subclasses that carry the values for saving and finishing saves of kingdom
 * data and dungeon runs. Each one only stores its constructor arguments. The dungeon-run events
 * and the kingdom-complete event set storeEvent to false, while SaveKingdomEvent and
 * SaveKingdomOutOfOrderEvent leave it as GameEvent sets it.
 */
using System;

public class SaveDungeonRunCompleteEvent : GameEvent
{
    public string runGuid;
    public SaveDungeonRunCompleteEvent(string _runGuid)
    {
        runGuid = _runGuid;
        storeEvent = false;
    }
}

public class SaveDungeonRunEvent : GameEvent
{
    public string profileName;
    public DungeonRunSaveData dungeonRunData;
    public SaveDungeonRunEvent(string _profileName, DungeonRunSaveData _dungeonRunData)
    {
        profileName = _profileName;
        dungeonRunData = _dungeonRunData;
        storeEvent = false;
    }
}

public class SaveKingdomCompleteEvent : GameEvent
{
    public bool allSaves;

    /// <summary>
    /// Same as passing false to the other constructor.
    /// </summary>
    public SaveKingdomCompleteEvent()
    {
        allSaves = false;
        storeEvent = false;
    }
    public SaveKingdomCompleteEvent(bool _allSaves)
    {
        allSaves = _allSaves;
        storeEvent = false;
    }
}

public class SaveKingdomEvent : GameEvent
{
    public string profileName;
    /// <summary>
    /// Holds a Type rather than an event instance, so only the class of the triggering event is
    /// recorded.
    /// </summary>
    public Type parentEvent;
    public SaveKingdomEvent(string _profileName, Type _parentEvent)
    {
        profileName = _profileName;
        parentEvent = _parentEvent;
    }
}

public class SaveKingdomOutOfOrderEvent : GameEvent
{
    public string profileName;
    public int orderStamp;
    public SaveKingdomOutOfOrderEvent(string _profileName, int _orderStamp)
    {
        profileName = _profileName;
        orderStamp = _orderStamp;
    }
}
