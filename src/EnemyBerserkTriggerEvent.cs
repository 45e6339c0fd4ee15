/// <summary>
/// Event naming an enemy that entered berserk, whose ToString includes the enemy's name.
/// </summary>
public class EnemyBerserkTriggerEvent : GameEvent
{
	public EnemyBase enemy;

	public EnemyBerserkTriggerEvent(EnemyBase _enemy)
	{
		enemy = _enemy;
	}

	public override string ToString()
	{
		return base.ToString() + " Enemy '" + enemy.Name + "' triggered berserk";
	}
}
