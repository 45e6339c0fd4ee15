/// <summary>
/// Names an enemy to be removed; its log text gives the enemy's name.
/// </summary>
public class EnemyQuietRemoveEvent : GameEvent
{
	public EnemyBase enemy;
	
	public EnemyQuietRemoveEvent( EnemyBase _enemy )
	{
		enemy = _enemy;
	}

	public override string ToString()
	{
		return base.ToString() + " Enemy \'" + enemy.Name + "\' removed";
	}
}
