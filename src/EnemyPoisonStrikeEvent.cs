/// <summary>
/// Pairs a player and an enemy for a poison strike; its log text says the player is poisoned.
/// </summary>
public class EnemyPoisonStrikeEvent : GameEvent
{
	public PlayerObject player;
	public EnemyBase enemy;
	
	public EnemyPoisonStrikeEvent( PlayerObject _player, EnemyBase _enemy )
	{
		player = _player;
		enemy = _enemy;
	}

	public override string ToString()
	{
		return base.ToString() + " Player poisoned. ";
	}
}
