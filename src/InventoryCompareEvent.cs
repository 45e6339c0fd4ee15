/// <summary>
/// An event with no data; its constructor sets storeEvent to false.
/// </summary>
public class InventoryCompareEvent : GameEvent {
	public InventoryCompareEvent() { 
		storeEvent = false;
	}
}
