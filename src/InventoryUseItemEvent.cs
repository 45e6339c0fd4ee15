/// <summary>
/// Posted by InventoryTryUseItemHandler when a use attempt is still allowed.
/// </summary>
public class InventoryUseItemEvent : GameEvent
{
	public InventorySlot slot;
	public InventoryItem item;

	public InventoryUseItemEvent(InventorySlot _slot, InventoryItem _item) : base()
	{
		slot = _slot;
		item = _item;
	}
}
