/// <summary>
/// Carries the shop item the mouse left, with storeEvent set to false.
/// </summary>
public class ShopMouseExitItemEvent : GameEvent
{
	public InventoryItem item;

	public ShopMouseExitItemEvent(InventoryItem _item)
	{
		this.item = _item;
		this.storeEvent = false;
	}
}
