using UnityEngine;

/// <summary>
/// This carries the tavern building that was chosen. It is not stored.
/// </summary>
public class SelectTavernEvent : GameEvent
{
	public SelectTavernEvent( BuildingBase _building )
	{
		building = _building;

		// don't need to store it
		storeEvent = false;
	}

	public BuildingBase building;
}
