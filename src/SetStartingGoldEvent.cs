/// <summary>
/// Event to give players a starting boost with a gold gift
/// </summary>
public class SetStartingGoldEvent : GameEvent
{
	/// <summary>
	/// The gold goes to the given player as a starting gift. The event keeps the default storeEvent
	/// setting.
	/// </summary>
	public SetStartingGoldEvent( PlayerObject _player, int _gold )
	{
		player = _player;
		gold = _gold;
	}

	public PlayerObject player;
	public int gold;

}
