/// <summary>
/// An event with no data that sets storeEvent to false.
/// </summary>
public class InventoryCompareEndEvent : GameEvent {
	public InventoryCompareEndEvent() { 
		storeEvent = false;
	}
}
