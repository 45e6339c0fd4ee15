/*
 * Carries the building type to spawn and whether to animate it; the one-argument constructor
 * animates by default, and neither constructor stores the event.
 */
using System;

public class DungeonBuildingSpawnEvent : GameEvent
{
    public Type dungeonBuildingType;
    public bool shouldAnimate;

    public DungeonBuildingSpawnEvent(Type _dungeonBuildingType)
    {
        dungeonBuildingType = _dungeonBuildingType;
        shouldAnimate = true;
        storeEvent = false;
    }

    public DungeonBuildingSpawnEvent(Type _dungeonBuildingType, bool _shouldAnimate)
    {
        dungeonBuildingType = _dungeonBuildingType;
        shouldAnimate = _shouldAnimate;
        storeEvent = false;
    }
}
