/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UISetPlayButtonGlowEvent:GameEvent 
{
	public UISetPlayButtonGlowEvent () 
	{
		storeEvent = false;
	}

}
