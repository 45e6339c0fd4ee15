/// <summary>
/// Raised by Saint Solitude's pacifist effect, naming the enemy that set it off.
/// </summary>
public class SolitudeSubDungeonEvent : GameEvent
{
	public EnemyBase actor;

	public SolitudeSubDungeonEvent(EnemyBase _actor)
	{
		actor = _actor;
		storeEvent = false;
	}
}
