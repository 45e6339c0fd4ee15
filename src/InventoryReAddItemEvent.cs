/// <summary>
/// Pairs a player with an item and leaves storeEvent at its base value.
/// </summary>
public class InventoryReAddItemEvent : GameEvent
{
	public PlayerObject player;
	public InventoryItem item;

	public InventoryReAddItemEvent(PlayerObject _player, InventoryItem _item) : base()
	{
		player = _player;
		item = _item;
	}
}
