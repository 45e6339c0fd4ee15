/// <summary>
/// Carries the player, the enemy and the number of poison stacks for an attempt to poison that
/// enemy.
/// </summary>
public class EnemyPoisonStackEvent : GameEvent
{
	public PlayerObject player;
	public EnemyBase enemy;
	public int poisonStacks;
	
	public EnemyPoisonStackEvent( PlayerObject _player, EnemyBase _enemy, int _poisonStacks )
	{
		player = _player;
		enemy = _enemy;
		poisonStacks = _poisonStacks;
	}

	public override string ToString()
	{
		return base.ToString() + " Trying to poison Enemy \'" + enemy.Name + "'.";
	}
}
