/// <summary>
/// Event carrying the shop item under the mouse, with storeEvent set to false.
/// </summary>
public class ShopMouseOverItemEvent : GameEvent
{
	public InventoryItem item;

	public ShopMouseOverItemEvent(InventoryItem _item) : base()
	{
		this.item = _item;
		this.storeEvent = false;
	}
}
