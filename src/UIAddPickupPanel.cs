/// <summary>
/// GameEvent carrying a PickupInteraction in its item field, with storeEvent false.
/// </summary>
public class UIAddPickupPanel:GameEvent 
{
	public PickupInteraction item;
	
	public UIAddPickupPanel (PickupInteraction _item) 
	{
		item = _item;
		storeEvent = false;
	}
}
