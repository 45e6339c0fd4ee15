/// <summary>
/// Event that carries the enemy actor; its text appends "spoke to foreman".
/// </summary>
public class GoblinForemanEvent : GameEvent
{
	public EnemyBase actor;

	public GoblinForemanEvent(EnemyBase _actor)
	{
		actor = _actor;
	}

	public override string ToString()
	{
		return base.ToString() + "spoke to foreman ";
	}
}
