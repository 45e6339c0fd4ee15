/*
 * An event carrying a building type, with storeEvent turned off.
 */
using System;

public class AllowBuildingUpgradeEvent : GameEvent
{
	public Type buildingType;

	public AllowBuildingUpgradeEvent(Type _buildingType)
	{
		this.buildingType = _buildingType;
		this.storeEvent = false;
	}
}
