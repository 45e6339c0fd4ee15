/*
 * Event naming a building type to upgrade, wrapped in a TypeWrapper with storeEvent false; the
 * parameterless constructor leaves the type null.
 */
using System;

public class BuildingUpgradeEvent : GameEvent
{
    public TypeWrapper buildingType;
	public BuildingUpgradeEvent() 
    {
    }

    public BuildingUpgradeEvent(Type _buildingType)
    {
        buildingType = new TypeWrapper(_buildingType);
        storeEvent = false;
    }

    public TypeWrapper BuildingType { get => buildingType; set => buildingType = value; }
}
