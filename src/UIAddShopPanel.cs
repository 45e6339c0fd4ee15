/// <summary>
/// GameEvent carrying the given ShopInteraction, with storeEvent set false.
/// </summary>
public class UIAddShopPanel:GameEvent 
{
	public ShopInteraction shop;
	
	public UIAddShopPanel (ShopInteraction _shop) 
	{
		shop = _shop;
		storeEvent = false;
	}
}
