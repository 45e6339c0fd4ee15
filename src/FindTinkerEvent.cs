/// <summary>
/// Event that carries the EnemyBase actor whose discovery it reports.
/// </summary>
public class FindTinkerEvent : GameEvent
{
	public EnemyBase actor;

	public FindTinkerEvent(EnemyBase _actor)
	{
		actor = _actor;
	}

	public override string ToString()
	{
		return base.ToString() + "found the tinker ";
	}
}
