/// <summary>
/// Event with no data, built with storeEvent turned off.
/// </summary>
public class ToggleSelectionModeEvent : GameEvent
{
	public ToggleSelectionModeEvent()
	{
        storeEvent = false;
	}
}
