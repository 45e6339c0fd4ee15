/// <summary>
/// GameEvent carrying the given AltarInteraction, with storeEvent set false.
/// </summary>
public class UIAddAltarPanel:GameEvent 
{
	public AltarInteraction altar;
	
	public UIAddAltarPanel (AltarInteraction _altar) 
	{
		altar = _altar;
		storeEvent = false;
	}
}
