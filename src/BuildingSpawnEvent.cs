/*
 * Event naming a building type to spawn, wrapped in a TypeWrapper with storeEvent false; the
 * parameterless constructor leaves the type null.
 */
using System;

public class BuildingSpawnEvent : GameEvent
{
    public TypeWrapper buildingType;
	public BuildingSpawnEvent() 
    {
    }

    public BuildingSpawnEvent(Type _buildingType)
    {
        buildingType = new TypeWrapper(_buildingType);
        storeEvent = false;
    }

    public TypeWrapper BuildingType { get => buildingType; set => buildingType = value; }
}
