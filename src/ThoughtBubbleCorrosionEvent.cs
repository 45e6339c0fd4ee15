/// <summary>
/// Game event carrying the player and enemy for a corrosion thought bubble, with storeEvent
/// cleared.
/// </summary>
public class ThoughtBubbleCorrosionEvent : GameEvent
{
	public PlayerObject player;

	public EnemyBase enemy;

	public ThoughtBubbleCorrosionEvent(PlayerObject _player, EnemyBase _enemy)
	{
		this.player = _player;
		this.enemy = _enemy;
		this.storeEvent = false;
	}
}
