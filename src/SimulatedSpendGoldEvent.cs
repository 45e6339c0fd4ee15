/// <summary>
/// Event data for a simulated gold spend: the player and the amount.
/// </summary>
public class SimulatedSpendGoldEvent : GameEvent
{
	public PlayerObject player;
	public int amount;

	public SimulatedSpendGoldEvent(PlayerObject _player, int _amount)
	{
		player = _player;
		amount = _amount;
	}
}
