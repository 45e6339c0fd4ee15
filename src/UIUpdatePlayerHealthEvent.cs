/// <summary>
/// Carries the player's health before and after a change, so the display can show the difference.
/// </summary>
public class UIUpdatePlayerHealthEvent:GameEvent 
{
	public PlayerObject player;
	public int oldHealth;
	public int newHealth;
	
	public UIUpdatePlayerHealthEvent (PlayerObject _player, int _oldHealth, int _newHealth) 
	{
		player = _player;
		oldHealth = _oldHealth;
		newHealth = _newHealth;
		storeEvent = false;
	}
	
}
