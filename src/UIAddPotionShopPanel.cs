/// <summary>
/// GameEvent carrying the given PotionShopInteraction, with storeEvent set false.
/// </summary>
public class UIAddPotionShopPanel:GameEvent 
{
	public PotionShopInteraction shop;
	
	public UIAddPotionShopPanel (PotionShopInteraction _shop) 
	{
		shop = _shop;
		storeEvent = false;
	}
}
