/// <summary>
/// Carries the player who dodged; PlayerDamageHandler answers it with a dodge animation and a
/// sound.
/// </summary>
public class PlayerDodgeEvent : GameEvent
{
	public PlayerObject player;

	public PlayerDodgeEvent(PlayerObject _player)
	{
		this.player = _player;
	}
}
