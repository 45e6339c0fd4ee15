/// <summary>
/// Event raised by the kill button; it is not stored and is labelled in ToString.
/// </summary>
public class BridgeTrollFightEvent : GameEvent
{
	public BridgeTrollFightEvent() : base()
	{
		storeEvent = false;
	}
	public override string ToString()
	{
		return base.ToString() + "fighting bridge troll ";
	}
}
