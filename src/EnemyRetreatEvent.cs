/// <summary>
/// Names an enemy and the grid coordinates targetX and targetY given with its retreat; ToString
/// logs only the name.
/// </summary>
public class EnemyRetreatEvent : GameEvent
{
	public EnemyBase enemy;
	public int targetX;
	public int targetY;
	
	public EnemyRetreatEvent( EnemyBase _enemy, int _targetX, int _targetY )
	{
		enemy = _enemy;
		targetX = _targetX;
		targetY = _targetY;
	}

	public override string ToString()
	{
		return base.ToString() + " Enemy \'" + enemy.Name + "\' retreats";
	}
}
