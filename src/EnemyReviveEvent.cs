/// <summary>
/// Names an enemy that revives; ToString logs its name.
/// </summary>
public class EnemyReviveEvent : GameEvent
{
	public EnemyBase enemy;
	
	public EnemyReviveEvent( EnemyBase _enemy )
	{
		enemy = _enemy;
	}

	public override string ToString()
	{
		return base.ToString() + " Enemy \'" + enemy.Name + "\' revives";
	}
}
