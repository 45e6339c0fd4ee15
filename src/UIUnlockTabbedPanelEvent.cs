/// <summary>
/// Unlocks the dungeon's tabbed panel stack.
/// </summary>
public class UIUnlockTabbedPanelEvent : GameEvent
{
	public UIUnlockTabbedPanelEvent()
	{
		storeEvent = false;
	}
}
