/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UISetRaceButtonsGlowEvent:GameEvent 
{
	public UISetRaceButtonsGlowEvent () 
	{
		storeEvent = false;
	}
	
}
