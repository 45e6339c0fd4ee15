/// <summary>
/// Carries one enabled flag, with storeEvent set false.
/// </summary>
public class UISelectedEnemyInteractSwitchEvent:GameEvent
{
	public bool enabled;
	
	public UISelectedEnemyInteractSwitchEvent (bool _enabled) 
	{
		enabled = _enabled;
		storeEvent = false;
	}
}
