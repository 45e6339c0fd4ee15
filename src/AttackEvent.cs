/// <summary>
/// Event bundling the player, the enemy and attack info; the two-argument constructor builds a new
/// AttackInfoObject from that pair.
/// </summary>
public class AttackEvent : GameEvent
{
	public PlayerObject player;
	public EnemyBase enemy;
	public AttackInfoObject attackInfo;

	public AttackEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
	{
		player = _player;
		enemy = _enemy;
		attackInfo = _attackInfo;
	}
	
	public AttackEvent(PlayerObject _player, EnemyBase _enemy)
	{
		player = _player;
		enemy = _enemy;
		attackInfo = new AttackInfoObject(_player, _enemy);
	}
}
