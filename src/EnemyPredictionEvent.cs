/// <summary>
/// Requests a fight prediction for a player against an enemy; the enemy panel queues it on hover
/// and on refresh.
/// </summary>
public class EnemyPredictionEvent : GameEvent
{
	public PlayerObject player;
	public EnemyBase enemy;

	public EnemyPredictionEvent( PlayerObject _player, EnemyBase _enemy )
	{
		player = _player;
		enemy = _enemy;
	}

	public override string ToString()
	{
		return base.ToString() + " Enemy \'" + enemy.Name + "\' of level " + enemy.Level + " engaged";
	}
}
