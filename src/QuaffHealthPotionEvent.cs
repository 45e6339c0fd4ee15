/// <summary>
/// Event recording a player, a potion count, and the player's Health and Mana read at construction
/// time, so the player must be non-null.
/// </summary>
public class QuaffHealthPotionEvent : GameEvent
{
	public PlayerObject player;

	public int numPotions;

	public int finalPlayerHealth;

	public int finalPlayerMana;

	public QuaffHealthPotionEvent(PlayerObject _player, int _numPotions)
	{
		player = _player;
		numPotions = _numPotions;
		finalPlayerHealth = player.Health;
		finalPlayerMana = player.Mana;
	}
}
