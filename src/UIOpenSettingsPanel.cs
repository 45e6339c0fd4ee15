/// <summary>
/// GameEvent with no data, built with storeEvent set false.
/// </summary>
public class UIOpenSettingsPanel:GameEvent 
{
	public UIOpenSettingsPanel () 
	{
		storeEvent = false;
	}
}
