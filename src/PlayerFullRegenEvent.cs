/// <summary>
/// Requests a full heal for the player. keepOverHeal defaults to true in the one-argument
/// constructor, and both constructors set storeEvent to false.
/// </summary>
public class PlayerFullRegenEvent : GameEvent
{
	public PlayerFullRegenEvent(PlayerObject _player, bool _keepOverHeal)
	{
		this.player = _player;
		this.keepOverHeal = _keepOverHeal;
		this.storeEvent = false;
	}

	public PlayerFullRegenEvent(PlayerObject _player)
	{
		this.player = _player;
		this.keepOverHeal = true;
		this.storeEvent = false;
	}

	public PlayerObject player;

	public bool keepOverHeal;
}
