/// <summary>
/// Event carrying one ShopInteraction reference; unlike the mouse-over event, it leaves storeEvent
/// at the base default.
/// </summary>
public class ShopPickupEvent : GameEvent
{
	public ShopInteraction shop;

	public ShopPickupEvent(ShopInteraction _shop) : base()
	{
		this.shop = _shop;
	}
}
