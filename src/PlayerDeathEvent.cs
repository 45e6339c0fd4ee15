/// <summary>
/// Signals a player death, capturing the health at creation and starting with playerActuallyDied
/// true, which handlers may clear.
/// </summary>
public class PlayerDeathEvent : GameEvent
{
	public PlayerDeathEvent(PlayerObject _player)
	{
		this.player = _player;
		this.currentHealth = this.player.Health;
		this.playerActuallyDied = true;
	}

	public PlayerObject player;

	public int currentHealth;

	public bool playerActuallyDied;
}
