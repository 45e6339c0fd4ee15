/// <summary>
/// Pickup spawn event for a grid position that also carries a chest index.
/// </summary>
public class ChestSpawnEvent : SpawnPickupEventBase {

	public int index;

	public ChestSpawnEvent (GridLevel _parentLevel, GridPos _gridPos, int _index) : base(_parentLevel, _gridPos) {
		index = _index;
	}

}
