/// <summary>
/// Event naming the enemy that was just killed by a slay wand.
/// </summary>
public class SlayWandEnemyEvent : GameEvent
{
	public EnemyBase enemy;

	public SlayWandEnemyEvent(EnemyBase _enemy)
	{
		enemy = _enemy;
	}
}
