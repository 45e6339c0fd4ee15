/// <summary>
/// Map-entry event with no data, created with storeEvent set to false.
/// </summary>
public class MapEnteredEvent : GameEvent
{
	public MapEnteredEvent():base()
	{
		storeEvent = false;
	}
}
