/// <summary>
/// Pay-button event; unlike the other troll events, storeEvent keeps its base default.
/// </summary>
public class BridgeTrollPaidEvent : GameEvent
{
	public BridgeTrollPaidEvent() : base()
	{
	}
	public override string ToString()
	{
		return base.ToString() + "attempts to pay troll ";
	}
}
