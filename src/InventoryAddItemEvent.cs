/// <summary>
/// Carries the player and item to add; success starts false and is not set here.
/// </summary>
public class InventoryAddItemEvent : GameEvent {
	public PlayerObject player;
	public InventoryItem item;
	public bool success;
	
	public InventoryAddItemEvent(PlayerObject _player, InventoryItem _item) {
		player = _player;
		item = _item;
	}
}
