/// <summary>
/// Carries the button, slot and item of an aborted drag release. Its handler ignores these fields
/// and clears all drag and mouse-over state. The constructor sets storeEvent to false.
/// </summary>
public class InventoryDragReleaseAbortedEvent : GameEvent 
{
    public InventoryItemButton itemButton;
    public InventorySlot slot;
    public InventoryItem item;

    public InventoryDragReleaseAbortedEvent(InventoryItemButton _itemButton, InventorySlot _slot, InventoryItem _item)
    {
        itemButton = _itemButton;
        slot = _slot;
        item = _item;

        storeEvent = false;
    }
}
