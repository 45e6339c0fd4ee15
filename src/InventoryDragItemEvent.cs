/// <summary>
/// Carries the dragged item with its button and slot, and sets storeEvent to false.
/// </summary>
public class InventoryDragItemEvent : GameEvent {	
	public InventoryItemButton itemButton;
	public InventorySlot slot;
	public InventoryItem item;
	public InventoryDragItemEvent(InventoryItemButton _itemButton, InventorySlot _slot, InventoryItem _item) {
		itemButton = _itemButton;
		slot = _slot;
		item = _item;
		storeEvent = false;
	}
}
