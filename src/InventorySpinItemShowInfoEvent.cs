/// <summary>
/// Carries an item and its slot, with storeEvent set to false.
/// </summary>
public class InventorySpinItemShowInfoEvent : GameEvent
{
	public InventoryItem item;
	public InventorySlot slot;

	public InventorySpinItemShowInfoEvent(InventoryItem _item, InventorySlot _slot) : base()
	{
		item = _item;
		slot = _slot;

		storeEvent = false;
	}
}
