/// <summary>
/// Game event carrying a picked-up inventory item together with the pickup it came from.
/// </summary>
public class ItemPickupEvent : GameEvent
{
	public PickupBase pickup;

	public InventoryItem item;

	public ItemPickupEvent(InventoryItem _item, PickupBase _pickup)
	{
		item = _item;
		pickup = _pickup;
	}
}
