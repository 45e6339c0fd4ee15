/// <summary>
/// Spawn-pickup event for a level and grid position that also carries the item to spawn.
/// </summary>
public class ItemSpawnEvent : SpawnPickupEventBase
{
	public InventoryItem item;

	public ItemSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, InventoryItem _item)
		: base(_parentLevel, _gridPos)
	{
		item = _item;
	}
}
