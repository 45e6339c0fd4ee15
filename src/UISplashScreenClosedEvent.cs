/// <summary>
/// Signals the splash screen closed; carries no data, storeEvent off.
/// </summary>
public class UISplashScreenClosedEvent:GameEvent
{

	public UISplashScreenClosedEvent () 
	{
		storeEvent = false;
	}
	
}
