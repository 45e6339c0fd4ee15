/// <summary>
/// Event carrying only the player who performs a dodge roll.
/// </summary>
public class PlayerDodgeRollEvent : GameEvent
{
	public PlayerObject player;

	public PlayerDodgeRollEvent(PlayerObject _player)
	{
		this.player = _player;
	}
}
