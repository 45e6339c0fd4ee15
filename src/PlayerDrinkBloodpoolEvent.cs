/// <summary>
/// Event recording that the player drank a blood pool; ToString appends a note saying so.
/// </summary>
public class PlayerDrinkBloodpoolEvent : GameEvent
{
	public PlayerObject player;

	public PlayerDrinkBloodpoolEvent(PlayerObject _player)
	{
		this.player = _player;
	}

	public override string ToString()
	{
		return base.ToString() + " Player drank a blood pool ";
	}
}
