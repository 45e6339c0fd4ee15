/// <summary>
/// Carries one splashScreenMode value, with storeEvent set false.
/// </summary>
public class UISetSplashModeEvent:GameEvent 
{
	public splashScreenMode splashMode;
	
	public UISetSplashModeEvent (splashScreenMode _splashMode) 
	{
		splashMode = _splashMode;
		storeEvent = false;
	}
	
}
