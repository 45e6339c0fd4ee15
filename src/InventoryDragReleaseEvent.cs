/// <summary>
/// Carries the target slot of a drag release. InventoryHandler moves or swaps the dragged item into
/// that slot when the slot allows it.
/// </summary>
public class InventoryDragReleaseEvent : GameEvent 
{
    public InventoryItemButton itemButton;
    public InventorySlot slot;

    public InventoryDragReleaseEvent(InventoryItemButton _itemButton, InventorySlot _slot)
    {
        itemButton = _itemButton;
        slot = _slot;

        storeEvent = false;
    }
}
