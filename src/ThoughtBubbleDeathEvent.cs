/// <summary>
/// Game event carrying the player and enemy for a death thought bubble, with storeEvent cleared.
/// </summary>
public class ThoughtBubbleDeathEvent : GameEvent
{
	public PlayerObject player;

	public EnemyBase enemy;

	public ThoughtBubbleDeathEvent(PlayerObject _player, EnemyBase _enemy)
	{
		this.player = _player;
		this.enemy = _enemy;
		this.storeEvent = false;
	}
}
