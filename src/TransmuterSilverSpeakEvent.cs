/// <summary>
/// Queued event that carries one enemy, the actor, for its handlers.
/// </summary>
public class TransmuterSilverSpeakEvent : GameEvent
{
	public TransmuterSilverSpeakEvent(EnemyBase _actor)
	{
		this.actor = _actor;
	}

	public EnemyBase actor;
}
