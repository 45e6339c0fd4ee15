/// <summary>
/// Posted by RefreshButton with the button while it still has a drag graphic.
/// </summary>
public class InventoryRefreshDragItemEvent : GameEvent
{
	public InventoryItemButton button;

	public InventoryRefreshDragItemEvent(InventoryItemButton _button) : base()
	{
		button = _button;

		storeEvent = false;
	}
}
