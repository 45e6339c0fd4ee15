/// <summary>
/// Carries the clicked item with its button and slot, either of which may be null, and sets
/// storeEvent to false.
/// </summary>
public class InventoryBeginClickItemEvent : GameEvent {
	public InventorySlot slot;
	public InventoryItem item;
	public InventoryItemButton itemButton;

	public InventoryBeginClickItemEvent(InventoryItemButton _itemButton, InventorySlot _slot, InventoryItem _item) {
		itemButton = _itemButton;
		slot = _slot;
		item = _item;
		storeEvent = false;
	}
}
