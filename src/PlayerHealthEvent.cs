/// <summary>
/// Carries a player health change and records the player's health at construction in currentHealth,
/// so ToString reads like "… 3 Health (from 7)". The two-argument constructor sets overheal to
/// false, and both constructors clear storeEvent.
/// </summary>
public class PlayerHealthEvent : GameEvent
{
	public PlayerHealthEvent(PlayerObject _player, int _healthChange, bool _overheal)
	{
		this.player = _player;
		this.currentHealth = _player.Health;
		this.healthChange = _healthChange;
		this.overheal = _overheal;
		this.storeEvent = false;
	}

	public PlayerHealthEvent(PlayerObject _player, int _healthChange)
	{
		this.player = _player;
		this.currentHealth = _player.Health;
		this.healthChange = _healthChange;
		this.overheal = false;
		this.storeEvent = false;
	}

	public override string ToString()
	{
		return string.Concat(new object[]
		{
			base.ToString(),
			" ",
			this.healthChange,
			" Health (from ",
			this.currentHealth,
			")"
		});
	}

	public PlayerObject player;

	public int currentHealth;

	public int healthChange;

	public bool overheal;
}
