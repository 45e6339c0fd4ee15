/// <summary>
/// Event data for a simulated attack: the player, the target enemy and the AttackInfoObject to fill
/// in.
/// </summary>
public class SimulateNextAttackEvent : GameEvent
{
	public PlayerObject player;
	public EnemyBase enemy;
	public AttackInfoObject attackInfo;

	public SimulateNextAttackEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
	{
		player = _player;
		enemy = _enemy;
		attackInfo = _attackInfo;
	}
}
