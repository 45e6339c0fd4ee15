// A game event that indicates the transmuter has been found by the player.
public class FindTransmuterEvent : GameEvent
{
	/// <summary>
	/// The enemy that was found, used by the quest handler for its position and portrait.
	/// </summary>
	public EnemyBase actor;

	public FindTransmuterEvent(EnemyBase _actor) : base()
	{
		actor = _actor;
	}
	
	/// <summary>
	/// Appends to the base text, so log lines read as the base prefix followed by this phrase.
	/// </summary>
	public override string ToString()
	{
		return base.ToString() + "found the transmuter ";
	}
}
