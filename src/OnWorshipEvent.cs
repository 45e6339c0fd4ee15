/// <summary>
/// Game event flagged to be stored, with fixed ToString text.
/// </summary>
public class OnWorshipEvent : GameEvent
{
	public OnWorshipEvent()
	{
		storeEvent = true;
	}

	public override string ToString()
	{
		return "The god gives it's initial piety";
	}
}
