/// <summary>
/// Carries the player's mana before and after a change, so the display can show the difference.
/// </summary>
public class UIUpdatePlayerManaEvent:GameEvent 
{
	public PlayerObject player;
	public int oldMana;
	public int newMana;
	
	public UIUpdatePlayerManaEvent (PlayerObject _player, int _oldMana, int _newMana) 
	{
		player = _player;
		oldMana = _oldMana;
		newMana = _newMana;
		storeEvent = false;
	}
	
}
