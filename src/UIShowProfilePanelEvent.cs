using System.Collections.Generic;

/// <summary>
/// Carries the profile names the splash lists for choosing; storeEvent is off.
/// </summary>
public class UIShowProfilePanelEvent:GameEvent
{
	public List<string> profileNames;

	public UIShowProfilePanelEvent (List<string> _profileNames) 
	{
		profileNames = _profileNames;
		storeEvent = false;
	}
	
}
