/// <summary>
/// Posted with the slot and item when the mouse leaves an item button.
/// </summary>
public class InventoryMouseExitItemEvent : GameEvent
{
	public InventorySlot slot;
	public InventoryItem item;

	public InventoryMouseExitItemEvent(InventorySlot _slot, InventoryItem _item) : base()
	{
		slot = _slot;
		item = _item;

		storeEvent = false;
	}
}
