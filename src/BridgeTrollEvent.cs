/// <summary>
/// Encounter event for the bridge troll; it is not stored and is labelled in ToString.
/// </summary>
public class BridgeTrollEvent : GameEvent
{
	public BridgeTrollEvent() : base()
	{
		storeEvent = false;
	}
	public override string ToString()
	{
		return base.ToString() + "encountered bridge troll ";
	}
}
