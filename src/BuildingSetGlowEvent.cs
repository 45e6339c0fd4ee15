/*
 * Event carrying a building type and whether its glow turns on, with storeEvent set false.
 */
using System;

public class BuildingSetGlowEvent : GameEvent
{
    public Type buildingType;
    public bool glowOn;
	public BuildingSetGlowEvent(Type _buildingType, bool _glowOn) 
    {
        buildingType = _buildingType;
        glowOn = _glowOn;
        storeEvent = false;
    }
}
