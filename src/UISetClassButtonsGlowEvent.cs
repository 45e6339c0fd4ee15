/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UISetClassButtonsGlowEvent:GameEvent 
{
	public UISetClassButtonsGlowEvent () 
	{
		storeEvent = false;
	}
		
}
