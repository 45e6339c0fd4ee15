/// <summary>
/// GameEvent carrying a PlayerObject reference, with storeEvent set false.
/// </summary>
public class UIPlayerDamageEvent:GameEvent 
{
	public PlayerObject player;
	
	public UIPlayerDamageEvent (PlayerObject _player) 
	{
		player = _player;
		storeEvent = false;
	}
}
