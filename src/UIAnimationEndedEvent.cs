/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UIAnimationEndedEvent:GameEvent {

	public UIAnimationEndedEvent () 
	{
		storeEvent = false;
	}	
}
