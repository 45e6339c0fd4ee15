/// <summary>
/// GameEvent with no data whose empty constructor leaves storeEvent at its default.
/// </summary>
public class UIInitiateNewKingdom:GameEvent 
{
	public UIInitiateNewKingdom () 
	{
	}
}
