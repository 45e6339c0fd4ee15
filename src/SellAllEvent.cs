/// <summary>
/// Empty game event that tells all listeners to SELL EVERYTHING !!
/// </summary>
public class SellAllEvent : GameEvent
{
	public SellAllEvent()
	{
		// nothing important to store here
		storeEvent = false;
	}

	/// <summary>
	/// The debug text is added to the end of the base description.
	/// </summary>
	public override string ToString()
	{
		return base.ToString() + "sell everything!! who needs furniture";
	}

}
