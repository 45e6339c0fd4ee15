/// <summary>
/// Game event carrying the player and enemy for a dodge thought bubble, with storeEvent cleared.
/// </summary>
public class ThoughtBubbleDodgeEvent : GameEvent
{
	public PlayerObject player;

	public EnemyBase enemy;

	public ThoughtBubbleDodgeEvent(PlayerObject _player, EnemyBase _enemy)
	{
		this.player = _player;
		this.enemy = _enemy;
		this.storeEvent = false;
	}
}
