/// <summary>
/// An event carrying the name of the scene to switch to, created with storeEvent cleared.
/// </summary>
public class SwitchSceneEvent : GameEvent
{
	public string sceneName;
	
	public SwitchSceneEvent(string _sceneName)
	{
		sceneName = _sceneName;
		storeEvent = false;
	}
}
