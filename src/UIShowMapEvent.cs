/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UIShowMapEvent:GameEvent 
{
	public UIShowMapEvent () 
	{
		storeEvent = false;
	}
		
}
