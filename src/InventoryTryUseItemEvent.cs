using System;

/// <summary>
/// Carries the slot, the item and the item's exact runtime type for the use check; canUse starts
/// true, and _item must not be null.
/// </summary>
public class InventoryTryUseItemEvent : GameEvent
{
	public InventorySlot slot;
	public InventoryItem item;
	public Type itemType;

	public bool canUse;

	public InventoryTryUseItemEvent(InventorySlot _slot, InventoryItem _item) : base()
	{
		slot = _slot;
		item = _item;

		itemType = item.GetType();
		canUse = true;
	}
}
