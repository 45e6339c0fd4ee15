/// <summary>
/// An event carrying whether badges should be shown, created with storeEvent cleared.
/// </summary>
public class SwitchDungeonInfoEvent : GameEvent
{
	public bool showBadges;
	
	public SwitchDungeonInfoEvent(bool _showBadges)
	{
		showBadges = _showBadges;
		storeEvent = false;
	}
}
