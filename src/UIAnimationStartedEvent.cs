/// <summary>
/// GameEvent with no data, likewise built with storeEvent false.
/// </summary>
public class UIAnimationStartedEvent:GameEvent {

	public UIAnimationStartedEvent () 
	{
		storeEvent = false;
	}	
}
