/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UIMoveTrophyToastEvent:GameEvent 
{
	
	public UIMoveTrophyToastEvent () 
	{
		storeEvent = false;
	}
	
}
