/// <summary>
/// GameEvent carrying an InventoryItem reference, with storeEvent set false.
/// </summary>
public class UIShowItemInfoPanelEvent:GameEvent
{
	public InventoryItem item;
	
	public UIShowItemInfoPanelEvent (InventoryItem _item) 
	{
		item = _item;
		storeEvent = false;
	}
}
