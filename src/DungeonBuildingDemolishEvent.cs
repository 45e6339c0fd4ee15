/*
 * Carries the building type to demolish and whether to animate; the one-argument constructor
 * animates by default, and neither constructor stores the event.
 */
using System;

public class DungeonBuildingDemolishEvent : GameEvent
{
    public Type dungeonBuildingType;
    public bool shouldAnimate;

    public DungeonBuildingDemolishEvent(Type _dungeonBuildingType)
    {
        dungeonBuildingType = _dungeonBuildingType;
        shouldAnimate = true;
        storeEvent = false;
    }

    public DungeonBuildingDemolishEvent(Type _dungeonBuildingType, bool _shouldAnimate)
    {
        dungeonBuildingType = _dungeonBuildingType;
        shouldAnimate = _shouldAnimate;
        storeEvent = false;
    }
}
