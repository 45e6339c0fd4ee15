/// <summary>
/// Game event carrying a player and an enemy, with no other state.
/// </summary>
public class AssassinateEvent : GameEvent
{
	public EnemyBase enemy;
	public PlayerObject player;

	public AssassinateEvent(PlayerObject _player, EnemyBase _enemy)
	{
		player = _player;
		enemy = _enemy;
	}
}
