using UnityEngine;

/// <summary>
/// This carries the building chosen for preparation. It is not stored.
/// </summary>
public class SelectPrepBuildingEvent : GameEvent
{
	public SelectPrepBuildingEvent( BuildingBase _building )
	{
		building = _building;

		// don't need to store it
		storeEvent = false;
	}

	public BuildingBase building;
}
