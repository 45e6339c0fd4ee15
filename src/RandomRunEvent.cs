/// <summary>
/// Game event with no data that is marked not to be stored.
/// </summary>
public class RandomRunEvent : GameEvent
{
	public RandomRunEvent()
	{
		storeEvent = false;
	}
}
