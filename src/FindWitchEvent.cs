// A game event that indicates the witch has been found by the player.
public class FindWitchEvent : GameEvent
{
	/// <summary>
	/// The enemy that was found, used by the quest handler for its position and portrait.
	/// </summary>
	public EnemyBase actor;
	
	public FindWitchEvent(EnemyBase _actor) : base()
	{
		actor = _actor;
		// This event is not kept in the event store after it is processed.
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + "found Witch ";
	}
}
