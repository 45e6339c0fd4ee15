/// <summary>
/// Event carrying two items, a compression seal and the shrunk item, with storeEvent left at the
/// base default.
/// </summary>
public class ShrinkItemEvent : GameEvent
{
	public InventoryItem compressionSeal;

	public InventoryItem shrunkItem;

	public ShrinkItemEvent(InventoryItem _compressionSeal, InventoryItem _shrunkItem) : base()
	{
		this.compressionSeal = _compressionSeal;
		this.shrunkItem = _shrunkItem;
	}
}
