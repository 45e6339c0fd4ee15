/// <summary>
/// Event recording a player, an inventory item and a potion count, with the player's Health and
/// Mana captured at construction, so the player must be non-null.
/// </summary>
public class QuaffManaPotionEvent : GameEvent
{
	public PlayerObject player;

	public int numPotions;

	public int finalPlayerHealth;

	public int finalPlayerMana;

	public InventoryItem item;

	public QuaffManaPotionEvent(PlayerObject _player, InventoryItem _item, int _numPotions)
	{
		player = _player;
		numPotions = _numPotions;
		item = _item;
		finalPlayerHealth = player.Health;
		finalPlayerMana = player.Mana;
	}
}
