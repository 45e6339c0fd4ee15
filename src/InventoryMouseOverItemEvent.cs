/// <summary>
/// Posted when the mouse is over an item button; the two-argument constructor, which the button
/// uses, sets showInfo to true.
/// </summary>
public class InventoryMouseOverItemEvent : GameEvent
{
	public InventorySlot slot;
	public InventoryItem item;
	public bool showInfo;

	public InventoryMouseOverItemEvent(InventorySlot _slot, InventoryItem _item, bool _showInfo) : base()
	{
		slot = _slot;
		item = _item;
		showInfo = _showInfo;

		storeEvent = false;
	}

	public InventoryMouseOverItemEvent(InventorySlot _slot, InventoryItem _item) : base()
	{
		slot = _slot;
		item = _item;
		showInfo = true;

		storeEvent = false;
	}
}
