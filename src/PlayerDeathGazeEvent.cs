/// <summary>
/// Carries an enemy's death gaze at the player, together with the attack info that
/// PlayerDeathGazeHandler reads and updates.
/// </summary>
public class PlayerDeathGazeEvent : GameEvent
{
	public PlayerObject player;

	public EnemyBase enemy;

	public AttackInfoObject attackInfo;

	public PlayerDeathGazeEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
	{
		this.player = _player;
		this.enemy = _enemy;
		this.attackInfo = _attackInfo;
	}

	public override string ToString()
	{
		return base.ToString() + " Player death gazed at. ";
	}
}
