/// <summary>
/// Spawn event for a level and grid cell that also carries the shop item to place there.
/// </summary>
public class ShopSpawnEvent : SpawnPickupEventBase
{
	public InventoryItem item;

	public ShopSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, InventoryItem _item) : base(_parentLevel, _gridPos)
	{
		this.item = _item;
	}
}
