/// <summary>
/// Names an enemy whose slow effects are to be removed; the log text includes its name.
/// </summary>
public class EnemyRemoveSlowEvent : GameEvent
{
	public EnemyBase enemy;
	
	public EnemyRemoveSlowEvent( EnemyBase _enemy )
	{
		enemy = _enemy;
	}

	public override string ToString()
	{
		return base.ToString() + " Enemy \'" + enemy.Name + "\' has Slow Effects removed";
	}
}
