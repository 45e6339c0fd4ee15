/// <summary>
/// Carries no data; storeEvent is set to false.
/// </summary>
public class InventoryTooltipResetEvent : GameEvent
{
	public InventoryTooltipResetEvent() : base()
	{
		storeEvent = false;
	}
}
