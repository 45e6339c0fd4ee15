/// <summary>
/// Names the player whose conversion amount changed; storeEvent is off.
/// </summary>
public class UIUpdatePlayerConversionEvent:GameEvent 
{
	public PlayerObject player;
	
	public UIUpdatePlayerConversionEvent (PlayerObject _player) 
	{
		player = _player;
		storeEvent = false;
	}
	
}
